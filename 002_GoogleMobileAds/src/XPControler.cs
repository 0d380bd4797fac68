using UnityEngine;

/// <summary>
/// Tracks experience toward the next level, persisted in PlayerPrefs as CurrentXP and CurrentLevel.
/// </summary>
public class XPControler : MonoBehaviour {
		
	protected static XPControler singleton = null;
	public int levelOneXP = 100;
	
	private int currentXP = 0;
	private int level = 1;
	private int nextLevelXP = 100;
	public static XPControler instance
	{
		get
		{ 
			if (singleton == null)
			{
				singleton = FindObjectOfType(typeof(XPControler)) as XPControler;
			
				if (singleton == null)
				{
					Debug.LogError("error no PlatformPositionGenerator in scene");
				}
			}
			return singleton;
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

				LoadLevel();

				// A missing CurrentXP key reads as 0.
				currentXP = PlayerPrefs.GetInt("CurrentXP");


				if (GameInterfaceController.instance != null)
				{
					// Progress is currentXP / nextLevelXP, for example 55 of 110 gives 0.5 of the
					// bar.
					float xpProgress = 1.0f/nextLevelXP;
					xpProgress *= currentXP;
					GameInterfaceController.instance.DisplayExperience(level, xpProgress);
				}
	}
	
	public void AddToXP(int ammount)
	{
		currentXP += ammount;
		// Overflow beyond the threshold is discarded rather than carried into the next level.
		if (currentXP >= nextLevelXP)
		{
			currentXP = 0;
			
			level ++;

			SaveLevel();
		}
		
		if (GameInterfaceController.instance != null)
		{
			float xpProgress = 1.0f/nextLevelXP;
			xpProgress *= currentXP;
			GameInterfaceController.instance.DisplayExperience(level, xpProgress);
		}
		
		PlayerPrefs.SetInt("CurrentXP", currentXP);
	}
	
	private void LoadLevel()
	{
		nextLevelXP = levelOneXP;
		if (PlayerPrefs.HasKey("CurrentLevel"))
		{

			level = PlayerPrefs.GetInt("CurrentLevel");
			
			// Threshold grows 10 percent of levelOneXP per level: with 100 base, level 3 needs
			// 130.
			nextLevelXP = (int)(levelOneXP*(1.0f + level*0.1f)); 

		}
	}
	
	private void SaveLevel()
	{
		PlayerPrefs.SetInt ("CurrentLevel", level);
		nextLevelXP = (int)(levelOneXP*(1.0f + level*0.1f));
	}
}
