using UnityEngine;
using System.Collections.Generic;

public class GameInterfaceController : MonoBehaviour {
	
	public GameObject heartPrefab;
	public ArrangeInDirection arranger;
	public TextMesh scoreText;
	int lastSetScore;
	
	List<GameObject> hearts = new List<GameObject>();
	
	public TextMesh levelText;
	public ThreePointSplice barSplicer;
	public float fullBarWidth = 1.0f;
	
	public StandardDelegates.StringDelegate onGameOverScreenCloseure;
	
	public FadeLayer gameOver;
	
	protected static GameInterfaceController singleton = null;
	
	public static GameInterfaceController instance
	{
		get
		{ 
			if (singleton == null)
			{
				singleton = FindObjectOfType(typeof(GameInterfaceController)) as GameInterfaceController;
			
				if (singleton == null)
				{
					Debug.LogError("error no GameInterfaceController in scene");
				}
			}
			return singleton;
		}
	}
	
	public int GetHeartCount()
	{
		return hearts.Count;
	}

	public void ResetInterface()
	{
		DisplayHearts(0);
		DisplayScore(0);
		DisplayExperience(0, 0.0f);
	}

	
	/// <summary>
	/// Trims or grows the heart list to count, then re-arranges the rest; negative counts are
	/// ignored.
	/// </summary>
	public void DisplayHearts(int count)
	{
		
		if (heartPrefab == null || arranger == null || count < 0)
			return;
		
		if (hearts.Count > count)
		{

			// Removed hearts flash and destroy themselves, so they are dropped from the list at
			// once and not destroyed here.
			for (int i = count; i < hearts.Count; i++)
			{
				HeartController heart = hearts[i].GetComponent<HeartController>();
				if (heart != null)
				{
					heart.RemoveHeart();
				}
			}
			
			// Removal runs backwards so RemoveAt does not shift indices still to be visited.
			for (int i = hearts.Count-1; i >= count ; i--)
			{
				 hearts.RemoveAt(i);	
			}
			
		}
		else if (hearts.Count < count)
		{			
			for (int i = count-hearts.Count; i > 0; i--)
			{
				GameObject newHeart = Object.Instantiate(heartPrefab);
				// Scale is reset after parenting because reparenting would otherwise keep world
				// scale.
				newHeart.transform.parent = arranger.transform;
				newHeart.transform.localScale = Vector3.one;
				hearts.Add(newHeart);
			}
		}
		
		if (hearts.Count != count)
		{
			Debug.Log ("WTF something wrong happened in the heart set function");
		}
		
		// The arranger's targets are rebuilt from scratch so they always mirror the list order.
		arranger.targets.Clear();
		foreach(GameObject heart in hearts)
		{
			arranger.targets.Add(heart.transform);
		}
		
		arranger.Arrange();
	}
	
	public void DisplayScore(int score)
	{
		lastSetScore = score;
		if (scoreText != null)
		{
			scoreText.text = score.ToString();
		}
	}
	
	public void DisplayExperience(int level, float barPercentage)
	{
		if (levelText == null || barSplicer == null)
			return;
		
		levelText.text = level.ToString();

		// barPercentage is a fraction from 0 to 1 of fullBarWidth.
		barSplicer.width = fullBarWidth*barPercentage;
	}
	
	public void DisplayGameOver()
	{
			
		if (gameOver != null)
		{
			gameOver.ActivateLayer();
		}
	}
	
	public void OnEnable()
	{
        if (singleton == null)
        {
            singleton = this;
        }
        else if (singleton != this)
        {
            GameObject.Destroy(this.gameObject);
        }
		
	}

}
