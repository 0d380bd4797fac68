using UnityEngine;

/// <summary>
/// A slider driven by its PointInputRayReciever: a press on it makes it active, and release or
/// cancel ends it. eventOnActivity tells listeners when it becomes active (true) and inactive (false).
/// </summary>
[AddComponentMenu("Unity Boost/Input/UI/Slider/Slider")]
public class SliderPointInput : MonoBehaviour
{
	// our reciever
	public PointInputRayReciever rayReciever = null;

	public event StandardDelegates.BoolDelegate eventOnActivity;

	bool sliderActive = false;
	int touchID = -1;

	public void OnEnable()
	{
		if (rayReciever == null)
		{
			rayReciever = GetComponent<PointInputRayReciever>();
			if (rayReciever == null)
			{
				Debug.LogWarning("No Reciever for : " + gameObject.name);
			}
		}

		if (rayReciever != null)
		{
			rayReciever.onInputEvent += OnPointInputEvent;
		}
	}

	public void OnDisable()
	{
		if (rayReciever != null)
		{
			rayReciever.onInputEvent -= OnPointInputEvent;
		}
		SetActive(false);
	}

	protected virtual void OnPointInputEvent(EPointInputEvent pointEvent, InputPointInfo info, RaycastHit hit, PointInputRayReciever.InputBegun input)
	{
		if (pointEvent == EPointInputEvent.pressed)
		{
			// Only the first press takes the slider; other ids wait until it is let go.
			if (sliderActive)
			{
				return;
			}
			touchID = info.inputID;
			SetActive(true);
		}
		else if (pointEvent == EPointInputEvent.released || pointEvent == EPointInputEvent.canceled)
		{
			if (info.inputID == touchID)
			{
				SetActive(false);
			}
		}
	}

	void SetActive(bool active)
	{
		if (sliderActive == active)
		{
			return;
		}
		sliderActive = active;
		if (!active)
		{
			touchID = -1;
		}
		if (eventOnActivity != null)
		{
			eventOnActivity(active);
		}
	}
}
