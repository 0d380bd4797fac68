using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a five-entry descending high-score table in PlayerPrefs under keys HighScore1..HighScore5
/// and pulses the row a new score lands on.
/// </summary>
public class HighScoresManager : MonoBehaviour
{
	public TextMesh scoretext1;
	public TextMesh scoretext2;
	public TextMesh scoretext3;
	public TextMesh scoretext4;
	public TextMesh scoretext5;
	
	public TextMesh[] scoretextArray1 = new TextMesh[2];
	public TextMesh[] scoretextArray2 = new TextMesh[2];
	public TextMesh[] scoretextArray3 = new TextMesh[2];
	public TextMesh[] scoretextArray4 = new TextMesh[2];
	public TextMesh[] scoretextArray5 = new TextMesh[2];
	
	protected static HighScoresManager singleton = null;
	
	public static HighScoresManager instance
	{
		get
		{ 
			if (singleton == null)
			{
				singleton = FindObjectOfType(typeof(HighScoresManager)) as HighScoresManager;
			
				if (singleton == null)
				{
					Debug.LogWarning("error no HighScoresManager in scene");
				}
			}
			return singleton;
		}
	}
	
	
	private int score1;
	private int score2;
	private int score3;
	private int score4;
	private int score5;
	
	/// <summary>
	/// fadeNumber picks the row (1..5) whose alpha pulses while fade is true; 0 or any other value
	/// animates nothing.
	/// </summary>
	private bool fade = false;
	private int fadeNumber = 0;
	public float fadeTime = 2;
	private bool fadingOut = true;
	private float currentAlpha = 1.0f;
	
	/// <summary>
	/// The subscription is skipped if no GameController exists when this enables, so scores are
	/// then never posted.
	/// </summary>
	public void OnEnable()
	{
		if (GameController.instance != null)
		{
			GameController.instance.playerDead += DeadCallBack;
			
		}
	}
	
	public void OnDisable()
	{
		if (GameController.instance != null)
			GameController.instance.playerDead -= DeadCallBack;	
	}
	
	public void DeadCallBack(bool deaded)
	{
		fade = false;
		if (GameController.instance != null)
		{
			// The climbing score is scaled by ten and truncated to an int before posting, for
			// example 12.37 becomes 123.
			float alt = GameController.instance.currentClimbingScore * 10.0f;
			PostScore((int)alt);
		}
	}
	
	public void Update()
	{
		if (!fade)
			return;
		
		// Alpha bounces between 0.25 and 1.0; with fadeTime 2 each half-swing takes 1.5 seconds.
		if (fadingOut)
		{
			currentAlpha -= Time.deltaTime / fadeTime;
			if (currentAlpha <= 0.25f)
			{
				currentAlpha = 0.25f;
				fadingOut = false;
			}
		}
		else
		{
			currentAlpha += Time.deltaTime / fadeTime;
			if (currentAlpha >= 1.0f)
			{
				currentAlpha = 1.0f;
				fadingOut = true;
			}
		}
		
		
		if (fadeNumber == 1)
		{
			scoretext1.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			foreach(TextMesh text in scoretextArray1)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			}
		}
		else if (fadeNumber == 2)
		{
			scoretext2.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			foreach(TextMesh text in scoretextArray2)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			}
		}
		else if (fadeNumber == 3)
		{
			scoretext3.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			foreach(TextMesh text in scoretextArray3)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			}
		}
		else if (fadeNumber == 4)
		{
			scoretext4.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			foreach(TextMesh text in scoretextArray4)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			}
		}
		else if (fadeNumber == 5)
		{	
			scoretext5.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			foreach(TextMesh text in scoretextArray5)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(currentAlpha);
			}
		}
	}	
	
	
	public void PostScore(int score)
	{
		List<int> storedScores = GetStoredScores();
		storedScores.Add(score);
		// Sort then Reverse gives descending order, so index 0 is the best score.
		storedScores.Sort();
		storedScores.Reverse();
		
		fade = false;
		fadingOut = true;
		
		// GetStoredScores always returns five entries, so after the Add this is always six and the
		// lowest is dropped.
		if (storedScores.Count > 5)
		{
			score1 = storedScores[0];
			PlayerPrefs.SetInt ("HighScore1", score1);
			// Each row is checked against the new score, so on ties the last matching row wins; a
			// score equal to a stored one highlights the lower of the two.
			if (score1 == score)
			{
				fadeNumber = 1;
				fade = true;
			}
			score2 = storedScores[1];
			PlayerPrefs.SetInt ("HighScore2", score2);
			if (score2 == score)
			{
				fadeNumber = 2;
				fade = true;
			}
			score3 = storedScores[2];
			PlayerPrefs.SetInt ("HighScore3", score3);
			if (score3 == score)
			{
				fadeNumber = 3;
				fade = true;
			}
			score4 = storedScores[3];
			PlayerPrefs.SetInt ("HighScore4", score4);
			if (score4 == score)
			{
				fadeNumber = 4;
				fade = true;
			}
			score5 = storedScores[4];
			PlayerPrefs.SetInt ("HighScore5", score5);
			if (score5 == score)
			{
				fadeNumber = 5;
				fade = true;
			}
				
		}
		
		// Alpha is reset on every row before labelling, so the previous highlight never stays
		// dimmed.
		if (scoretext1 != null && scoretext2 != null && scoretext3 != null && scoretext4 != null && scoretext5 != null)
		{
			
			scoretext1.GetComponent<Renderer>().material.SetAlpha(1.0f);
			scoretext2.GetComponent<Renderer>().material.SetAlpha(1.0f);
			scoretext3.GetComponent<Renderer>().material.SetAlpha(1.0f);
			scoretext4.GetComponent<Renderer>().material.SetAlpha(1.0f);
			scoretext5.GetComponent<Renderer>().material.SetAlpha(1.0f);
			
			foreach(TextMesh text in scoretextArray1)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(1.0f);
			}
			
			foreach(TextMesh text in scoretextArray2)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(1.0f);
			}
			
			foreach(TextMesh text in scoretextArray3)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(1.0f);
			}
			
			foreach(TextMesh text in scoretextArray4)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(1.0f);
			}
			
			foreach(TextMesh text in scoretextArray5)
			{
				if (text != null)
					text.GetComponent<Renderer>().material.SetAlpha(1.0f);
			}
			
			currentAlpha = 1.0f;
			
			// Zero or negative entries show as "-", which covers the zeros seeded for keys never
			// written.
			if (score1 > 0)
				scoretext1.text = score1.ToString() + "ft";
			else 
				scoretext1.text = "-";
			
			if (score2 > 0)
				scoretext2.text = score2.ToString() + "ft";
			else 
				scoretext2.text = "-";
			
			if (score3 > 0)
				scoretext3.text = score3.ToString() + "ft";
			else 
				scoretext3.text = "-";
			
			if (score4 > 0)
				scoretext4.text = score4.ToString() + "ft";
			else 
				scoretext4.text = "-";
			
			if (score5 > 0)
				scoretext5.text = score5.ToString() + "ft";
			else 
				scoretext5.text = "-";
			
		}
	}
	
	/// <summary>
	/// Missing keys are seeded with 0 so the list always has exactly five values; the ascending
	/// sort here is re-sorted by the caller.
	/// </summary>
	private List<int> GetStoredScores()
	{
		List<int> storedScores = new List<int>();
		if(!PlayerPrefs.HasKey("HighScore1"))
		{
			PlayerPrefs.SetInt("HighScore1", 0);
			storedScores.Add (0);
		}
		else
			storedScores.Add (PlayerPrefs.GetInt("HighScore1"));
		
		if(!PlayerPrefs.HasKey("HighScore2"))
		{
			PlayerPrefs.SetInt("HighScore2", 0);
			storedScores.Add (0);
		}
		else
			storedScores.Add (PlayerPrefs.GetInt("HighScore2"));
		
		if(!PlayerPrefs.HasKey("HighScore3"))
		{
			PlayerPrefs.SetInt("HighScore3", 0);
			storedScores.Add (0);
		}
		else
			storedScores.Add (PlayerPrefs.GetInt("HighScore3"));
		
		if(!PlayerPrefs.HasKey("HighScore4"))
		{
			PlayerPrefs.SetInt("HighScore4", 0);
			storedScores.Add (0);
		}
		else
			storedScores.Add (PlayerPrefs.GetInt("HighScore4"));
		
		if(!PlayerPrefs.HasKey("HighScore5"))
		{
			PlayerPrefs.SetInt("HighScore5", 0);
			storedScores.Add (0);
		}
		else
			storedScores.Add (PlayerPrefs.GetInt("HighScore5"));
		
		storedScores.Sort();
		
		return storedScores;
	}
	
	
}
