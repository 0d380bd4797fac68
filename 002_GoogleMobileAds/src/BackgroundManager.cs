/*
 * Scrolls a vertical climber's scenery: a tiling background texture, a column of side-tree quads,
 * branches that alternate left and right, and spawned platforms. Start lays out each group once,
 * from bottomOfScreen upward, and then sets the flag that Update waits for. Each frame, Update
 * turns the rise in GameController's climbing score into a scroll speed, or uses menuScollSpeed
 * when gameUpdate is false. It passes that speed to every group, which moves each element down or
 * offsets the texture. Trees that fall below the screen are moved back to the top; platforms and
 * branches are destroyed and replaced above the highest one left.
 */
using UnityEngine;
using System.Collections.Generic;

public class BackgroundManager : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// When true, scroll speed follows the climbing score; when false, the fixed menu speed is
	/// used.
	/// </summary>
	public bool gameUpdate = true;
	
	public float menuScollSpeed = 0.1f;
	
	public Camera mainCam;

	public MoveToScreen bottomOfScreenMover;
	public Transform bottomOfScreen;

	public CreateQuad sampleSideTreeQuad;
	public Transform[] sideTreeRightImages = new Transform[0];
	
	public Transform branchParent;
	
	public float minBranchSpacing = 1;
	public float maxBranchSpacing = 2;
	public Transform rightBranchPos;
	public Transform leftBranchPos;
	public GameObject[] possibleBranchRight = new GameObject[0];
	public GameObject[] possibleBranchLeft = new GameObject[0];
	
	public Renderer backgroundRenderer;
	
	public Transform platformParent;
	public Transform platformSpawnRight;
	public Transform platformSpawnLeft;
	public GameObject platformPrefab;
	public float platformMinSpace = 1;
	public float platformMaxSpace = 1;
	
	private bool branchPlacedRight = false;
	/// <summary>
	/// Climbing score from the previous frame, used to measure this frame's rise.
	/// </summary>
	private float lastScore;
	/// <summary>
	/// Update does nothing until Start has built every group, so the lists and positions exist
	/// before they are moved.
	/// </summary>
	private bool SetUpCompleate = false;
	
	/// <summary>
	/// Owned by this component: UpdatePlatformMovement destroys entries that fall off screen and
	/// adds new ones.
	/// </summary>
	private List<Transform> currentPlatforms = new List<Transform> ();
	/// <summary>
	/// Filled by SetUpBushes; UpdateBranchMovement destroys entries and adds replacements.
	/// </summary>
	private List<Transform> currentBranches = new List<Transform> ();

	#endregion Variables

	void Start ()
	{	
		// Called before bottomOfScreen is read for layout.
		bottomOfScreenMover.Move ();
		SetUp (sideTreeRightImages, sampleSideTreeQuad);
		SetUpBushes ();
		SetUpPlatforms ();
		SetUpCompleate = true;
	}
	
	void Update ()
	{
		if (!SetUpCompleate) {
			return;
		}

		LargeGapChecker (sideTreeRightImages, sampleSideTreeQuad);

		float speed = 0;
		
		if (gameUpdate)	{
			float score = 0;
			if (GameController.instance != null)
				score = GameController.instance.currentClimbingScore;
			
			// If the score drops, for example on a restart, lastScore follows it down, so speed
			// becomes 0 instead of negative.
			if (score < lastScore)
				lastScore = score;
			
			// Half the score gained this frame. For example, lastScore 10 and score 14 give speed
			// 2.
			speed = (score - lastScore) / 2;
			
			lastScore = score;
		} else {
			speed = menuScollSpeed;
		}
		
		UpdateScrollingBackground (speed);
		UpdateRepeatingElements (-speed, sideTreeRightImages, sampleSideTreeQuad);
		UpdatePlatformMovement (speed, currentPlatforms);
		UpdateBranchMovement (-speed);
	}
	
	public void SetUpPlatforms ()
	{		
		if (platformSpawnLeft == null || platformSpawnRight == null ||
		    bottomOfScreen == null || platformPrefab == null) {
			return;
		}
		
		// Stacks platforms from the screen bottom up to the spawn height. Each gap is a random
		// value between platformMinSpace and platformMaxSpace, and each x is random between the
		// two spawn points. The spacing must be positive for height to rise and the loop to end.
		float height = bottomOfScreen.position.y;

		while (height < platformSpawnRight.position.y) {
			GameObject platform = Instantiate (platformPrefab);
			platform.transform.parent = platformParent;
			platform.transform.SetPositionX (Random.Range (platformSpawnLeft.position.x, platformSpawnRight.position.x));
			platform.transform.SetPositionY (height + Random.Range (platformMinSpace, platformMaxSpace));
			platform.transform.SetLocalPosZ (0);
			currentPlatforms.Add (platform.transform);
			height = platform.transform.position.y;
		}
	}
	
	public void UpdatePlatformMovement (float moveAmmount, List<Transform> platforms)
	{		
		if (platforms.Count == 0 || 
		    platformSpawnLeft == null || platformSpawnRight == null ||
		    bottomOfScreen == null || platformPrefab == null) {
			return;
		}

		// Platforms are gathered first and removed afterwards, because the list cannot change
		// while foreach walks it.
		List<Transform> removes = new List<Transform> ();

		foreach (Transform pf in platforms) {
			SetPosition (pf, pf.position.y - moveAmmount);
			
			if (pf.position.y < bottomOfScreen.position.y)
				removes.Add (pf);
		}
		
		removes.Reverse ();
		
		foreach (Transform rf in removes) {
			Destroy (rf.gameObject);
			platforms.Remove (rf);
		}
		
		Vector3 highestPlatformPos = new Vector3 (0, 0, 0);
		bool firstRun = true;
		
		foreach (Transform pf in platforms) {
			if (firstRun) {
				highestPlatformPos = pf.position;
				firstRun = false;
			} else {
				if (pf.position.y > highestPlatformPos.y) {
					highestPlatformPos = pf.position;
				}
			}
		}
		
		// Copying the spawn point's x and z makes the distance below a purely vertical gap. If
		// every platform was just removed, y stays 0, so the gap is measured from world y 0.
		highestPlatformPos.x = platformSpawnRight.position.x;
		highestPlatformPos.z = platformSpawnRight.position.z;
		
		float dist = Vector3.Distance (platformSpawnRight.position, highestPlatformPos);
		
		// Spawns at most one platform per frame. For example, spawn y 10, highest 7.5 and max
		// space 2 give a gap of 2.5, so a new platform goes at 7.5 plus a random spacing.
		if (dist > platformMaxSpace)
		{
			GameObject platform = Instantiate (platformPrefab);
			platform.transform.parent = platformParent;
			platform.transform.SetPositionY (highestPlatformPos.y + Random.Range (platformMinSpace, platformMaxSpace));
			platform.transform.SetPositionX (Random.Range (platformSpawnLeft.position.x, platformSpawnRight.position.x));
			platform.transform.SetLocalPosZ (0);
			platforms.Add (platform.transform);
		}
	}

	public void UpdateScrollingBackground (float moveAmmount)
	{	
		if (backgroundRenderer == null || mainCam == null) {
			return;
		}
		
		Vector2 offset = backgroundRenderer.material.GetTextureOffset ("_MainTex");

		// The distance between the viewport's top-left and bottom-left corners is the visible
		// world height.
		Vector3 upperPoint = mainCam.ViewportToWorldPoint (new Vector3 (0, 1, 0));			
		Vector3 lowePoint = mainCam.ViewportToWorldPoint (Vector3.zero);	
		float distance = Vector3.Distance (upperPoint, lowePoint);

		// Scrolls one full texture tile per screen height travelled. For example, height 10 and
		// speed 0.5 add 0.05 to the offset.
		float textureScroll = (1 / distance) * moveAmmount;
		
		offset.x = 0;
		offset.y += textureScroll;		
		
		// Wraps the offset back into the first tile so it does not keep growing.
		if (offset.y > 1) {
			offset.y -= 1;
		}
	
		backgroundRenderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, offset.y));
	}
	
	private void UpdateBranchMovement (float moveAmmount)
	{
		foreach (Transform branch in currentBranches) {			
			branch.SetPositionY (branch.position.y + moveAmmount);
		}
		
		List<int> removedIndices = new List<int> (); 
		
		for (int i = 0; i < currentBranches.Count; i++) {
			// A branch is only removed once it is more than 1 unit below the screen bottom.
			if (currentBranches [i].position.y < bottomOfScreen.position.y - 1) {
				Destroy (currentBranches [i].gameObject);
				removedIndices.Add (i);
			}
		}
		
		// Indices are removed from highest to lowest, so earlier removals do not shift the ones
		// still to come.
		removedIndices.Reverse ();
		
		foreach (int i in removedIndices) {
			currentBranches.RemoveAt (i);
		}
		
		if (removedIndices.Count > 0) {		
			// One replacement is made for each removed branch. Each new branch joins
			// currentBranches, so the next search stacks the following one above it.
			foreach (int i in removedIndices) {		
				Vector3 highestPos = new Vector3 (0, 0, 0);
				
				foreach (Transform tran in currentBranches) {
					foreach (Transform other in currentBranches) {
						if (other != tran) {
							// A y of 0 is treated as "not yet set". The search only finds
							// something when at least two branches remain.
							if (highestPos.y == 0) {
								highestPos = other.position;
							} else {
								if (other.position.y > highestPos.y) {
									highestPos = other.position;							
								}
							}
						}
					}
				}
				
				highestPos.y += Random.Range (minBranchSpacing, maxBranchSpacing);
				
				GameObject branch = null;
				Vector3 branchPos = new Vector3 (0, 0, 0);
				
				if (branchPlacedRight) {
					branchPos = rightBranchPos.position;
					branch = Instantiate (possibleBranchRight [Random.Range (0, possibleBranchRight.Length)]);
				} else			{
					branchPos = leftBranchPos.position;
					branch = Instantiate (possibleBranchLeft [Random.Range (0, possibleBranchLeft.Length)]);
				}
				
				// Flipping this after each branch keeps sides alternating. The flag is shared with
				// SetUpBushes, so the pattern carries on from setup.
				branchPlacedRight = !branchPlacedRight;
				if (branch != null) {
					branch.transform.parent = transform;
					branch.transform.position = branchPos;
					branch.transform.SetPositionY (highestPos.y);
					currentBranches.Add (branch.transform);
				}
			}
		}	
	}

	private void SetUpBushes ()
	{	
		if (possibleBranchRight.Length <= 0 || possibleBranchLeft.Length <= 0) {
			return;
		}
		
		// Places branches at growing heights above the screen bottom until rightBranchPos is
		// reached. For example, with bottom 0, top 5 and spacing 1–2, heights could be 1.5, 3.2
		// and 4.9.
		float heightAboveBottom = Random.Range (minBranchSpacing, maxBranchSpacing);
		
		while (bottomOfScreen.position.y + heightAboveBottom < rightBranchPos.position.y) {
			
			GameObject branch = null;
			Vector3 branchPos = new Vector3 (0, 0, 0);

			if (branchPlacedRight) {
				branchPos = rightBranchPos.position;
				branch = Instantiate (possibleBranchRight [Random.Range (0, possibleBranchRight.Length)]);
			} else {
				branchPos = leftBranchPos.position;
				branch = Instantiate (possibleBranchLeft [Random.Range (0, possibleBranchLeft.Length)]);
			}

			if (branch != null) {
				branch.transform.parent = transform;
				branch.transform.position = branchPos;
				branch.transform.SetPositionY (bottomOfScreen.position.y + heightAboveBottom);
				currentBranches.Add (branch.transform);
			}
			
			heightAboveBottom += Random.Range (minBranchSpacing, maxBranchSpacing);
			branchPlacedRight = !branchPlacedRight;
		}
	}

	private void UpdateRepeatingElements (float moveAmmount, Transform[] images, CreateQuad sampleQuad)
	{
		foreach (Transform tran in images) {
			SetPosition (tran, tran.position.y + moveAmmount);
		}	
		
		foreach (Transform tran in images) {
			// A tree image that falls below the screen is moved on top of the highest other image.
			// The 0.01 overlap keeps a seam from showing.
			if (tran.position.y < bottomOfScreen.position.y) {				
				Vector3 highestPos = new Vector3 (0, 0, 0);
				
				foreach (Transform other in images) {
					if (other != tran) {
						if (highestPos.y == 0) {
							highestPos = other.position;
						} else {
							if (other.position.y > highestPos.y) {
								highestPos = other.position;							
							}
						}
					}
				}
				
				SetPosition (tran, highestPos.y + (sampleQuad.height - 0.01f));
			}			
		}
	}

	private void SetUp (Transform[] images, CreateQuad sampleQuad)
	{
		// The first image sits one quad height, less 0.01, above bottomOfScreen, and each later
		// image one more quad height above the previous one.
		if (images.Length > 0) {		
			Vector3 lastPos = new Vector3 (0, 0, 0);	
			bool first = true;
			
			foreach (Transform tran in images) {
				if (first) {
					bottomOfScreenMover.Move ();
					SetPosition (tran, bottomOfScreen.position.y + (sampleQuad.height - 0.01f));
					lastPos = tran.position;
					first = false;
				} else {
					SetPosition (tran, lastPos.y + (sampleQuad.height - 0.01f));
					lastPos = tran.position;
				}
			}
		}
	}

	/// <summary>
	/// This finds the lowest image; if it is more than one quad height from the
	/// screen bottom, all images shift down to close the gap.
	/// </summary>
	private void LargeGapChecker (Transform[] images, CreateQuad sampleQuad)
	{
		Vector3 lowestPos = new Vector3 (0, 0, 0);	
		bool first = true;
		
		foreach (Transform tran in images) {
			if (first) {
				lowestPos = tran.position;
				first = false;
			} else {
				if (tran.position.y < lowestPos.y) {
					lowestPos = tran.position;
				}
			}
		}

		// Vertical gap only. For example, lowest 8, bottom 0 and quad height 5 give dist 8, so all
		// images move down by 3 and the lowest ends at 5.
		float dist = Vector3.Distance (new Vector3 (0, lowestPos.y, 0), new Vector3 (0, bottomOfScreen.position.y, 0));
		
		if (dist > sampleQuad.height)
		{
			dist -= sampleQuad.height;

			foreach (Transform tran in images) {
				tran.SetPositionY (tran.position.y - dist);
			}
		}
	}

	private void SetPosition (Transform trans, float pos)
	{
		// A null entry in the images array is skipped.
		if (trans != null) {
			trans.SetPositionY (pos);
		}
	}
}
