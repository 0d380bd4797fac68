using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class BegunRecieving
{
	public PointInputRayReciever reciever;
	public Camera begunFrom;
	public int inputID = -1;
	
	public BegunRecieving(PointInputRayReciever rayReciever, int input, Camera camFrom)
	{
		reciever = rayReciever;
		inputID = input;
		begunFrom = camFrom;
	}
}


[AddComponentMenu("Unity Boost/Input/Manager/Ray System")]
public class PointInputRaySystem : MonoBehaviour
{
	
					
	public string[] layerMasks;		// the layer masks to check with, how sneaky
	public Camera rayCamera;		// where the ray cast is coming from
	public PointInputRaySystem[] ignoreIfOtherSystemsActive;
	public bool keepTrackOfRecievers = true;
	private bool performUpdate = true;
	public bool includeHoverInIgnore = true;
	
	private Dictionary<Collider, PointInputRayReciever> recievers = new Dictionary<Collider, PointInputRayReciever>();
	
	private List<BegunRecieving> currentlyBegunRecievers = new List<BegunRecieving>();
	
	void Start()
	{
		if ( rayCamera == null )
		{
			Debug.LogWarning("No camera assiged for Rays: " + gameObject.name + ". Using Camera.Main");
			// Camera.main can also be null, in which case LateUpdate returns early every frame.
			rayCamera = Camera.main;
		}
	}
	
	
	public void Reset()
	{
		if ( rayCamera == null )
		{
			rayCamera = GetComponent<Camera>();
		}
	}
	
	
	public void StopUpdating()
	{
		performUpdate = false;
		// Begun receivers get OnCancel so they are not left waiting for an end.
		ClearRecieveing();
	}
	
	public void ResumeUpdating()
	{
		performUpdate = true;
	}
	
	
	
	/// <summary>
	/// Clears the recieving, however it must inform recievers it is of ;)
	/// </summary>
	public void ClearRecieveing()
	{
		if ( currentlyBegunRecievers.Count == 0 )
			return;
		
		List<BegunRecieving> toRemove = new List<BegunRecieving>();
		foreach(BegunRecieving br in currentlyBegunRecievers)
		{
			br.reciever.OnCancel(br.inputID);
			toRemove.Add(br);
		}
		
		foreach(BegunRecieving br in toRemove)
		{
			currentlyBegunRecievers.Remove(br);
		}
	}
	
	
	private void CleanNull()
	{
		List<BegunRecieving> toRemove = new List<BegunRecieving>();
		foreach(BegunRecieving br in currentlyBegunRecievers)
		{
			if ( br.reciever == null )
			{
				toRemove.Add(br);
			}
		}
		
		foreach(BegunRecieving br in toRemove)
		{
			currentlyBegunRecievers.Remove(br);
		}
	}
	private void CleanDisabled()
	{
		List<BegunRecieving> toRemove = new List<BegunRecieving>();
		foreach(BegunRecieving br in currentlyBegunRecievers)
		{
			// Entries on inactive objects are dropped without calling OnCancel.
			if ( !br.reciever.gameObject.active )
			{
				toRemove.Add(br);
			}
		}
		
		foreach(BegunRecieving br in toRemove)
		{
			currentlyBegunRecievers.Remove(br);
		}
	}
	
	
	/// <summary>
	/// checks weather or not the system will cause a response
	/// </summary>
	/// <returns>true if it will do something.</returns>
	public bool WillBeActive()
	{
		// there will be a response if we have begun?
		if ( rayCamera == null || !performUpdate )
			return false;
		
		if ( layerMasks.Length == 0 )
		{
			Debug.LogError("no layer masks set : " + gameObject.name);
			return false;
		}
			
		foreach(string mask in layerMasks)
		{
			if ( mask == string.Empty )
			{
				Debug.LogError("layerMask not set - > "  + gameObject.name);	
				return false;
			}
		}
		
		// Once receivers have begun, the system counts as active without casting again.
		if ( currentlyBegunRecievers.Count > 0 )
			return true;

		if (PointInputSystem.inputPoints.Count > 0)
		{
			foreach(InputPointInfo ipi in PointInputSystem.inputPoints)
			{
				if ( ipi.phase == EInputPhase.NA )
					continue;
				
				Ray ray = rayCamera.ScreenPointToRay(ipi.inputPoint);
				// cameraOrigin is written onto the shared point as a side effect.
				ipi.cameraOrigin = rayCamera;
				
				foreach(string layMask in layerMasks)
				{
					// Entries are layer names, and each one becomes a single-bit mask with its own
					// raycast.
					int mask = 1 << LayerMask.NameToLayer(layMask);
					RaycastHit[] hits = Physics.RaycastAll(ray, Mathf.Infinity, mask);
					if ( hits.Length > 0)
						return true;
				}
			}
		}
		return false;
	}	
	
	
	private PointInputRayReciever hovered;
	
	public bool IsHovering(){ return hovered != null; }
	
	/// <summary>
	/// Late update so it always uses up to date results, otherwise you will notice lag.
	/// </summary>
	void LateUpdate()
	{
		if ( rayCamera == null || !performUpdate )
			return;

		if ( layerMasks.Length == 0 ){
			Debug.LogError("no layer masks set : " + gameObject.name);
			return;
		}
		
		foreach(string mask in layerMasks)
		{
			if ( mask == string.Empty )
			{
				Debug.LogError("layerMask not set - > "  + gameObject.name);	
			}
		}
		
		// CleanNull must run first because CleanDisabled dereferences reciever.
		CleanNull();
		CleanDisabled();
		
		// This system gives way to any listed system that will respond, and cancels its own begun
		// receivers first.
		foreach(PointInputRaySystem other in ignoreIfOtherSystemsActive)
		{
			if ( includeHoverInIgnore && other.IsHovering() )
			{
				ClearRecieveing();
				return;
			}
			
			if ( other.WillBeActive() )
			{
				ClearRecieveing();
				return;
			}
		}
		
		if (PointInputSystem.inputPoints.Count > 0)
		{
			foreach(InputPointInfo ipi in PointInputSystem.inputPoints)
			{
				PerformInputOnPoint(ipi);
			}
		}
		else if (PointInputSystem.readsMouse)
		{
			Hover();
		}
	}
	
	/// <summary>
	/// Sends "Hover" to the nearest receiver under the mouse and "EndHover" to the one it has left.
	/// </summary>
	void Hover()
	{
		InputPointInfo info = new InputPointInfo(Input.mousePosition);
		info.cameraOrigin = rayCamera;
		SortedList<float, RaycastHit> hits = new SortedList<float, RaycastHit>();
		SortHits(rayCamera.ScreenPointToRay(info.inputPoint), hits);
		
		PointInputRayReciever nearest = null;
		RaycastHit hit = new RaycastHit();
		foreach(RaycastHit rh in hits.Values)
		{
			hit = rh;
			nearest = GetRecieverFrom(hit.collider);
			if ( nearest != null )
				break;
		}
		
		if ( nearest == hovered )
			return;
		
		if ( hovered != null )
			hovered.RecieveInput(info, new RaycastHit(), "EndHover");
		
		if ( nearest != null )
			nearest.RecieveInput(info, hit, "Hover");
		
		hovered = nearest;
	}
		
	public PointInputRayReciever GetRecieverFrom(Collider c)
	{
		PointInputRayReciever rayReciever = null;
		// The cache is used only when keepTrackOfRecievers is true, and an entry lasts as long as
		// its collider key.
		if ( recievers.ContainsKey(c) && keepTrackOfRecievers )
		{
			rayReciever = recievers[c];	
		}
			
		if ( rayReciever == null )
		{	
			rayReciever = c.gameObject.GetComponent<PointInputRayReciever>();
		
			if (rayReciever != null && keepTrackOfRecievers )
			{
				recievers[c] = rayReciever;
			}
		}
		
		return rayReciever;
	}
		
	public void SortHits(Ray ray, SortedList<float, RaycastHit> sortedHits)
	{
		// to create a list of hits we need to go through all the layership to find all the hits.
		foreach(string layMask in layerMasks)
		{
			int mask = 1 << LayerMask.NameToLayer(layMask);
			RaycastHit[] hits = Physics.RaycastAll(ray, Mathf.Infinity, mask);
			
			// The nudge restarts for each layer name.
			float epsilon = 0.0001f;
			foreach(RaycastHit rh in hits)
			{
				// don't just want to add it into a list we need to sort it :  http://msdn.microsoft.com/en-us/library/system.collections.sortedlist%28v=vs.80%29.aspx
				float preDist = rh.distance;
				// SortedList throws on duplicate keys, so equal distances are nudged apart. For
				// example, three hits at 2.0 are stored as 2.0, 2.0001 and 2.0002.
				while ( sortedHits.ContainsKey(preDist) )
				{
					Debug.LogWarning("multiple colliders on the same location, please move accordingly : " + rh.collider.gameObject.name);
					preDist += epsilon;
					epsilon += 0.0001f;
				}
				sortedHits.Add(preDist, rh);
			}
		}
	}
	
	
	public void PerformInputOnPoint(InputPointInfo info)
	{
		// NA points skip both the raycast and the HoldAway pass.
		if ( info.phase == EInputPhase.NA )
			return;
		
		Ray ray = rayCamera.ScreenPointToRay(info.inputPoint);
		info.cameraOrigin = rayCamera;
		
		SortedList<float, RaycastHit> hits = new SortedList<float, RaycastHit>();
		SortHits(ray, hits);
		
		List<BegunRecieving> removeIfHaveEnded = new List<BegunRecieving>();
		
		// Once set, every farther hit gets "Cancel" or "CastStopped" instead of normal input. It
		// is set when RecieveInput returns false.
		bool isBlocking = false;
		List<PointInputRayReciever> runBy = new List<PointInputRayReciever>();
		
		// SortedList enumerates keys in ascending order, so the nearest hit is handled first.
		foreach(KeyValuePair<float, RaycastHit> kvP in hits)
		{
			RaycastHit hit = kvP.Value;
		
			if ( hit.collider == null )
			{
				Debug.LogWarning("Collider is null during RayCastReciever loop, has it been destroyed by a previous reciever?");
				continue;
			}
			
			PointInputRayReciever ipR = GetRecieverFrom(hit.collider);
			
			if ( ipR == null )
				continue;

			if ( isBlocking )
			{
				// we need to inform ones that have begun of their demise if we are blocking
				if ( info.phase == EInputPhase.Ended)
					ipR.RecieveInput(info, new RaycastHit(), "Cancel");
				else	
					ipR.RecieveInput(info, hit, "CastStopped"); // what happens if the ended recieved input hits anything?
				
				if ( info.phase == EInputPhase.Began )
				{
					currentlyBegunRecievers.Add(new BegunRecieving(ipR, info.inputID, info.cameraOrigin));
				}else if (info.phase == EInputPhase.Moved){
					
					// either moved over
					if ( !ipR.recieverActive && ipR.allowMoveOntoPress )
						currentlyBegunRecievers.Add(new BegunRecieving(ipR, info.inputID, info.cameraOrigin));	
					
				}else if ( info.phase == EInputPhase.Ended) {
					// recieving is cancled cause by blocking below
					// so we just remove it from our begun list
					foreach(BegunRecieving br in currentlyBegunRecievers)
					{
						if ( br.reciever == ipR && br.inputID == info.inputID)
						{
							removeIfHaveEnded.Add(br);		
							break;
						}
					}
				}
			}
			else
			{				
				if ( info.phase == EInputPhase.Began)
				{
					currentlyBegunRecievers.Add(new BegunRecieving(ipR, info.inputID, info.cameraOrigin));
				}else if (info.phase == EInputPhase.Moved){
				
					if ( !ipR.recieverActive && ipR.allowMoveOntoPress )
							currentlyBegunRecievers.Add(new BegunRecieving(ipR, info.inputID, info.cameraOrigin));	
					
				}
				
				// code so that whenever we loop through a bunch of hits, we store the ones we ran by.
				runBy.Add(ipR);
				
				bool blocks = ipR.RecieveInput(info, hit);

				if ( !blocks )
				{
					isBlocking = true; // non blockers dont prevent input
				}
				
				if ( info.phase == EInputPhase.Ended)
				{
					foreach(BegunRecieving br in currentlyBegunRecievers)
					{
						if ( br.reciever == ipR && br.inputID == info.inputID)
						{
							removeIfHaveEnded.Add(br);		
							break;
						}
					}
				}
			}
		}
		
		// remove stuff from our list
		foreach(BegunRecieving br in removeIfHaveEnded)
		{
			currentlyBegunRecievers.Remove(br);
		}

		// Receivers begun with this inputID that the ray no longer hit, but that are still active
		// or canceledByMove, get "Cancel" so the touch is closed.
		if ( info.phase == EInputPhase.Ended )
		{
			removeIfHaveEnded.Clear();
			foreach(BegunRecieving br in currentlyBegunRecievers)
			{

				if ( br.reciever.recieverActive || br.reciever.canceledByMove )
				{
					// if it is the id, we want to inform that the touch is over
					if ( br.inputID == info.inputID )
					{
						br.reciever.RecieveInput(info, new RaycastHit(), "Cancel");
						removeIfHaveEnded.Add(br);
					}
				}
			}
			
			foreach(BegunRecieving br in removeIfHaveEnded)
			{
				currentlyBegunRecievers.Remove(br);
			}
			
		}else if (info.phase == EInputPhase.Moved)
		{
			// we need to check for hovering or holding off to the side
			foreach(BegunRecieving br in currentlyBegunRecievers)
			{
				// HoldAway goes only to receivers begun from the same camera and not already
				// handled by this frame's hits in runBy.
				if ( br.reciever.recieverActive && info.inputID == br.inputID && info.cameraOrigin == br.begunFrom )
				{	
					// if we have already ran our raycast... don't need to rerun!
					bool skip = false;
					
					foreach(PointInputRayReciever r in runBy)
					{
						if ( br.reciever == r )
						{
							skip = true;
							break;
						}
					}
						
					if ( skip )
						continue;
					
					br.reciever.RecieveInput(info, new RaycastHit(), "HoldAway");
				}
			}
		}
	}
}
