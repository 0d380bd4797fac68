using UnityEngine;

/// <summary>
/// Score is the new height gained above the best height so far. It is shown times 10, so climbing
/// 12.3 units shows 123.
/// </summary>
public class ClimbingScoreCounter : MonoBehaviour
{
    // properties
    private Transform thisTrans;

    private float currentScore;
    private float lastUpdateHeight;
    private float currentHighestHeight;

    public float floatingPointCorrectionAmmount = 80.0f;
    public float levelUpDistance = 50.0f;
    
    // Use this for initialization
    private void Start () 
    {
        thisTrans = this.transform;
        Reset();
	}
	
	// Update is called once per frame
	private void Update () 
    {  
        if (thisTrans == null)
        {
            thisTrans = this.transform;
        }  

        // check for a correction
        if (thisTrans.position.y < lastUpdateHeight - 50.0f)
        {
            lastUpdateHeight -= floatingPointCorrectionAmmount;
            currentHighestHeight -= floatingPointCorrectionAmmount;
        }

        // check that we are above the last position
        if (thisTrans.position.y > lastUpdateHeight)
        {
            // still ascending
            // check that we have done this distance befor 
            if (thisTrans.position.y > currentHighestHeight)
            {
                // wow this is some new distance
                currentScore += (thisTrans.position.y - Mathf.Max(lastUpdateHeight, currentHighestHeight));
                currentHighestHeight = thisTrans.position.y;

                // display this on screen
                if (GameInterfaceController.instance != null)
                {
                    GameInterfaceController.instance.DisplayScore((int)(currentScore * 10.0f));

                    // syncronse the game controller
                    if (GameController.instance != null)
                    {
                        GameController.instance.currentClimbingScore = currentScore;
                    }
                }
            }
        }
        // This updates every frame, so the next frame's gain is measured from here.
        lastUpdateHeight = thisTrans.position.y;
	}

    // use this to reset everything to it's original positions
    public void Reset()
    {
        currentScore = 0.0f;
        // currentHighestHeight is not reset, so after a reset score only resumes above the old
        // peak.
        lastUpdateHeight = this.transform.position.y;
    }
}
