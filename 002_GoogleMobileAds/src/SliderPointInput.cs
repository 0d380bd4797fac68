using UnityEngine;

/// <summary>
/// A slider driven by its PointInputRayReciever: a press on it makes it active and moves the knob
/// to the pointer along its parent's local x between minLocalX and maxLocalX, holding keeps the
/// knob under the pointer, and release or cancel ends it. eventOnActivity tells listeners when it
/// becomes active (true) and inactive (false).
/// </summary>
[AddComponentMenu("Unity Boost/Input/UI/Slider/Slider")]
public class SliderPointInput : MonoBehaviour
{
	// our reciever
	public PointInputRayReciever rayReciever = null;

	/// <summary>
	/// The part that slides; this transform when not set.
	/// </summary>
	public Transform knob = null;

	public float minLocalX = -1.0f;
	public float maxLocalX = 1.0f;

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
			SlideTo(info);
		}
		else if (pointEvent == EPointInputEvent.held || pointEvent == EPointInputEvent.heldAway)
		{
			if (sliderActive && info.inputID == touchID)
			{
				SlideTo(info);
			}
		}
		else if (pointEvent == EPointInputEvent.released || pointEvent == EPointInputEvent.canceled)
		{
			if (info.inputID == touchID)
			{
				SetActive(false);
			}
		}
	}

	void SetActive(bool a)
	{
		if (sliderActive == a)
		{
			return;
		}
		sliderActive = a;
		if (!a)
		{
			touchID = -1;
		}
		if (eventOnActivity != null)
		{
			eventOnActivity(a);
		}
	}

	Transform GetKnob()
	{
		return knob != null ? knob : transform;
	}

	// Puts the knob under the pointer, kept at its depth from the camera and inside the limits.
	void SlideTo(InputPointInfo info)
	{
		if (info.cameraOrigin == null)
		{
			return;
		}
		Transform k = GetKnob();
		Transform camTrans = info.cameraOrigin.transform;
		float depth = Vector3.Dot(k.position - camTrans.position, camTrans.forward);
		Vector3 world = info.cameraOrigin.ScreenToWorldPoint(new Vector3(info.inputPoint.x, info.inputPoint.y, depth));
		Vector3 local = k.parent != null ? k.parent.InverseTransformPoint(world) : world;
		Vector3 pos = k.localPosition;
		pos.x = Mathf.Clamp(local.x, Mathf.Min(minLocalX, maxLocalX), Mathf.Max(minLocalX, maxLocalX));
		k.localPosition = pos;
	}
}
