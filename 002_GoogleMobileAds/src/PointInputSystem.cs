/*
 * Keeps a shared list of active pointer inputs, filled each frame from the mouse buttons on
 * desktop platforms or from touches on Android and iPhone, and exposed through static accessors
 * that go through one singleton instance. Each Update first drops the points that ended in the
 * previous frame, then updates the phase and position of every point. An ended point stays in the
 * list, marked Ended, until the next Update, so readers later in the same frame still see its last
 * state.
 */
using UnityEngine;
using System.Collections.Generic;


[System.Serializable]
public class InputPointInfo
{
	public EInputPhase phase;
	/// <summary>
	/// Mouse button index 0 to 2 on cursor platforms, the touch fingerId on finger platforms.
	/// </summary>
	public int inputID;
	public Vector2 inputPoint = Vector2.zero;
	
	public Camera cameraOrigin;

	public InputPointInfo(){}
	
	public InputPointInfo(Vector2 pos)
	{
		inputPoint = pos;
	}
}

/// <summary>
/// Combined system for both Editor and Mobile Platforms.
/// Pretty basic functionality, could be way more optimised, just for functionality at the moment.
/// </summary>
[AddComponentMenu("Unity Boost/Input/Manager/Point System")]
public class PointInputSystem : MonoBehaviour
{
	public enum EPlatformType { cursorInputPlatform, fingerInputPlatform }
	/// <summary>
	/// Platforms that match neither branch in Awake keep the enum default, cursorInputPlatform, and
	/// are read as mouse input.
	/// </summary>
	protected EPlatformType inputPlatform;
	
	protected static PointInputSystem singleton = null;
	protected List<InputPointInfo> inputPointsList = new List<InputPointInfo>();
	
	private List<InputPointInfo> deleteList = new List<InputPointInfo>();
	
	/// <summary>
	/// One last position per mouse button, indexed by inputID, compared each frame to choose
	/// between Moved and NA.
	/// </summary>
	protected Vector2[] lastMousePosition = new Vector2[3];

	public int GetInputCount(){ return inputPointsList.Count; }
	/// <summary>
	/// Returns the live list itself rather than a copy, so callers see every change Update makes.
	/// </summary>
	public List<InputPointInfo> GetInputs(){ return inputPointsList; }
	
	
	#region static
	
	public static List<InputPointInfo> inputPoints{
		get { return instance.GetInputs(); }
	}
	
	public static int inputCount
	{
		get { return instance.GetInputCount(); }
	}
	
	public static bool readsMouse
	{
		get { return instance.inputPlatform == EPlatformType.cursorInputPlatform; }
	}
	
	#endregion
	
	public void Awake()
	{
		if (Application.platform == RuntimePlatform.OSXDashboardPlayer
		    || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer 
		    || Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsEditor 
		    || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
		{
			inputPlatform = EPlatformType.cursorInputPlatform;
		}
		else if (Application.platform == RuntimePlatform.Android 
		    || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			inputPlatform = EPlatformType.fingerInputPlatform;
		}
	}

	
	public void OnEnable()
	{
		// The first instance enabled becomes the singleton; any later one destroys its whole
		// GameObject.
		if ( singleton == null )
			singleton = this;
		else if ( singleton != this )
			Destroy(gameObject);
	}
	
	
	/// <summary>
	/// Gets the singleton instance.
	/// </summary>
	/// <value>The instance.</value>
	public static PointInputSystem instance
	{
		get
		{
			if(singleton == null)
			{
				// Used when the instance is read before any OnEnable has run; if none exists this
				// logs an error and returns null.
				singleton = FindObjectOfType(typeof(PointInputSystem)) as PointInputSystem;
				
				if ( singleton == null )
				{
					Debug.LogError("error no PointInputSystem in scene");	
				}
			}
			
			return singleton;
		}
	}
	
	
	#region Update
	void Update()
	{
		// clean up previously deleted, we do it here to stop conflictions in the ray systems?
		if ( deleteList.Count > 0 )
		{
			// Removal is deferred to here so that a point marked Ended stays visible for the rest
			// of the frame it ended in.
			foreach(InputPointInfo ipi in deleteList)
			{
				inputPointsList.Remove(ipi);
			}
			deleteList.Clear();	
		}
		
		if ( inputPlatform == EPlatformType.cursorInputPlatform )
		{
			for(int i = 0; i < 3; i++){
				if(Input.GetMouseButtonDown(i))
				{
					InputPointInfo newIPI = new InputPointInfo(Input.mousePosition); 
					newIPI.inputID = i;
					inputPointsList.Add(newIPI);
					lastMousePosition[i] = newIPI.inputPoint;
				}
				else if(Input.GetMouseButtonUp(i))
				{
					// On release every point with this button id is marked Ended and queued for
					// removal in the next Update.
					foreach(InputPointInfo ipi in inputPointsList)
					{
						if ( ipi.inputID == i )
						{
							ipi.phase = EInputPhase.Ended;
							ipi.inputPoint = Input.mousePosition;
							deleteList.Add(ipi);
						}
					}
				}
				else
				{
					foreach(InputPointInfo ipi in inputPointsList)
					{
						if ( ipi.inputID == i )
						{

							ipi.inputPoint = Input.mousePosition;
							// http://docs.unity3d.com/ScriptReference/Mathf.Approximately.html
							if ( !Mathf.Approximately((lastMousePosition[i] - ipi.inputPoint).sqrMagnitude, 0.0f) )
							{
								ipi.phase = EInputPhase.Moved;
								lastMousePosition[i] = ipi.inputPoint;
							}
							else
								ipi.phase = EInputPhase.NA;
						}
					}
				}
				
			}
		}else if (inputPlatform == EPlatformType.fingerInputPlatform){
			
			// on finger fingen we reset phases
			foreach(InputPointInfo ipi in inputPointsList)
			{
				// Resetting first makes touches with no Moved or Ended event this frame, such as
				// stationary ones, read as NA.
				ipi.phase = EInputPhase.NA;
			}
			
			foreach(Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began)
				{
					InputPointInfo newIPI = new InputPointInfo(touch.position); 
					newIPI.inputID = touch.fingerId;
					inputPointsList.Add(newIPI);
				}
				else if(touch.phase == TouchPhase.Moved)
				{
					// no true, moved will only execute when their is movement
					foreach(InputPointInfo ipi in inputPointsList)
					{
						if ( ipi.inputID == touch.fingerId )
						{
							ipi.phase = EInputPhase.Moved;
							ipi.inputPoint = touch.position;
						}
					}
					// no need to make a compare if not moved
				}
				else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					foreach(InputPointInfo ipi in inputPointsList)
					{
						if ( ipi.inputID == touch.fingerId )
						{
							ipi.phase = EInputPhase.Ended;
							ipi.inputPoint = touch.position;
							deleteList.Add(ipi);
						}
					}
				}
			}
		}
	}
	#endregion
}
