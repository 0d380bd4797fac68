using UnityEngine;

/// <summary>
/// Places the hearts at the left on large screens and centred on phones, toggling the centre
/// adjuster to match.
/// </summary>
public class DeveiceSpecificLayout : MonoBehaviour {
	
	public MoveToScreen heartMover;
	public Transform heartParent;
	
	public AdjustCenterToPhone centerMover;
	
	public Vector2 heartPositionCenter = new Vector2(0.0f, 0.0f);
	
	public Vector2 heartPositionLeft = new Vector2(0.0f, 0.0f);
	
	public void OnEnable()
	{
		if (isScreenLargerThanPhone() == true)
		{
			if (heartMover != null && centerMover != null && heartParent != null)
			{
				centerMover.enabled = true;
				heartMover.hDistance = 0.0f;
				heartMover.Move();
				heartParent.SetLocalPosX(heartPositionLeft.x);
				heartParent.SetLocalPosY(heartPositionLeft.y);				
			}	
		}
		else
		{
			if (heartMover != null && centerMover != null && heartParent != null)
			{
				centerMover.enabled = false;
				heartMover.hDistance = 0.5f;
				heartMover.Move();
				
				heartParent.SetLocalPosX(heartPositionCenter.x);
				heartParent.SetLocalPosY(heartPositionCenter.y);
				
			}
		}
	}
	
	private bool isScreenLargerThanPhone()
	{
	
    	if (Application.platform == RuntimePlatform.Android)
        {
	        float widthInches = Screen.width/Screen.dpi;
			float heightInches = Screen.height/Screen.dpi;
			// This is the squared diagonal in inches, hence the comparison against 6 squared.
			float diagInchesSquared = (widthInches*widthInches + heightInches*heightInches);

			if (diagInchesSquared > (6.0f*6.0f))
			{
				return true;
			}
			
			return false;
        }
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Every platform except Android is treated as larger than a phone.
			return true;
		}
		return true;
	}
}
