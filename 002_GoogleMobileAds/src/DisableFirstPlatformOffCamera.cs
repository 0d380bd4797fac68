using UnityEngine;

/// <summary>
/// Hides the target once it falls offset units below the bottom edge of the camera view and shows
/// it again otherwise.
/// </summary>
public class DisableFirstPlatformOffCamera : MonoBehaviour 
{

	public Transform target;
	public Camera cam;
	
	private float camWidth;
	private float camHeight;
	public float offset = 1.0f;

	void Start ()
	{
	
		if (target == null || cam == null)
			return;
		
		GetCamWidth();
		// Camera extents are measured once, so later zoom or resolution changes are not picked up.
		GetCamHeight();
	}
	
	void Update () 
	{
		if (target == null || cam == null)
			return;
		
		// camHeight/2 below the camera centre is the bottom of the view, assuming the camera is
		// centred on its transform.
		if (target.position.y+offset < cam.transform.position.y-camHeight/2.0f)
			target.gameObject.SetActiveRecursively(false);
		else 
			target.gameObject.SetActiveRecursively(true);
		
	}

    void GetCamWidth()
    {
        if (cam != null)
        {
            Vector3 leftExtreem = cam.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 0.0f));
            Vector3 rightExtreem = cam.ViewportToWorldPoint(new Vector3(1.0f, 0.0f, 0.0f));

            camWidth = (Vector3.Distance(leftExtreem, rightExtreem));
        }
    }

    void GetCamHeight()
    {
        if (cam != null)
        {
            Vector3 bottomExtreem = cam.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 0.0f));
            Vector3 topExtreem = cam.ViewportToWorldPoint(new Vector3(0.0f, 1.0f, 0.0f));

            camHeight = (Vector3.Distance(bottomExtreem, topExtreem));
        }
    }
}
