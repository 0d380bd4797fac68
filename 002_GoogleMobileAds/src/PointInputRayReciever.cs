using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tracks one InputBegun per input id in activity and turns ray input into pressed, held, heldAway,
/// tap, multiTap, longTap, released, canceled and castStopped events. Every path of RecieveInput
/// returns continueCastingWhenDone.
/// </summary>
[AddComponentMenu("Unity Boost/Input/Recievers/Reciever")]
public class PointInputRayReciever : MonoBehaviour
{
	#region Variables

	// layer
	protected InputLayer myLayer;
	public bool allowMoveOntoPress;
	public bool allowReleaseWithoutPress;
	
	// tapping
	private int tapCount;
	private float timeSinceLastTap;
	
	// which ids casting a ray and registering this component will be ignored. If zero length or size zero, no restriction occurs.
	public int[] inputIDRestrictionOption;

	// allow to disguise drags, etc.
	[HideInInspector]
	public bool canceledByMove = false;
	
	/// <summary>
	/// GetBegun and RemoveBegun act on the first entry with a matching id, so a second entry for
	/// the same id is shadowed until the first is removed.
	/// </summary>
	protected List<InputBegun> activity = new List<InputBegun>();
	
	// casting options
	public bool continueCastingWhenDone = true;
	
	// tap options
	public float tapTime = 0.15f;
	public float timeAllowBetweenForMultiTap = 0.45f;
	public int multiTapTriggerCount = 2;
	
	// cancel when moved further than this in the viewport, negative means never
	public float cancelIfMovedByInViewport = -1.0f;
	private Vector3 pressViewportPoint = Vector3.zero;

	#endregion
	
	#region Methods

	protected bool IsHeldOver(int id)
	{
		InputBegun b = GetBegun(id);
		if(b != null) { return b.heldOver; }
		return false;
	}
	
	protected void SetHeldOver(int id, bool heldOver)
	{
		InputBegun b = GetBegun(id);
		if(b != null)
		{
			b.heldOver = heldOver;
		}
	}
	
	protected InputBegun GetBegun(int id)
	{
		foreach(InputBegun b in activity)
		{
			if(b.id == id) { return b; }
		}
		
		return null;
	}
	
	protected bool HasBegunID(int id)
	{
		InputBegun b = GetBegun(id);
		if(b != null) { return b.begun; }
		return false;
	}
	
	protected void RemoveBegun(int id)
	{
		for(var i = 0; i < activity.Count; i++)
		{
			if(activity[i].id == id)
			{
				activity.RemoveAt(i);
				return;
			}
		}
	}
	
	#endregion
	
	#region Functions
	
	// **********************************************************************************************
	// Unity methods
	// **********************************************************************************************
	
	/// <summary>
	///	Start.
	/// </summary>
	public virtual void Start()
	{
		// Walks from this transform up to the root and keeps the nearest InputLayer. If none is
		// found, myLayer stays null and the layer check in RecieveInput is skipped.
		for(var t = transform; t != null; t = t.parent)
		{
			// if we find a non null component, get it its contents
			InputLayer layer = t.GetComponent<InputLayer>();
			if(layer != null)
			{
				myLayer = layer;
				return;
			}
		}
	}

	// **********************************************************************************************
	// event methods
	// **********************************************************************************************
	
	// event delegate
	public delegate void PointInputEvent(EPointInputEvent pointEvent, InputPointInfo info, RaycastHit hit, InputBegun input);
	
	// event
	public event PointInputEvent onInputEvent = null;
	
	/// <summary>
	/// True if there are any active interactions with this UI component.
	/// </summary>
	public bool recieverActive
	{
		get
		{
			return activity.Count > 0;
		}
	}

	// **********************************************************************************************
	// communication methods
	// **********************************************************************************************
	
	public virtual bool RecieveInput(InputPointInfo info, RaycastHit hit)
	{
		return RecieveInput(info, hit, string.Empty);
	}
	
	[System.Serializable]
	public class InputBegun
	{
		public InputBegun(bool b, int finger) { id = finger; begun = b; }
		public bool begun;
		public int id = -1;
		public bool heldOver = false;
		public float heldTime = 0.0f;
		public Camera hitFrom = null;
		public bool keptOver = true;
		public InputPointInfo lastInfo = new InputPointInfo();
		public RaycastHit lastHit = new RaycastHit();
	}
	
	// change to expand options upon press
	public virtual bool RecieveInput(InputPointInfo info, RaycastHit hit, string extraOptions)
	{
		// if object is not active, do not recieve
		if(gameObject.active == false)
		{
			return continueCastingWhenDone;
		}
		
		// if we have a layer, and that layer is not active
		if(myLayer != null && myLayer.isActive == false)
		{
			// While the layer is inactive, every active id gets a canceled event so listeners do
			// not stay pressed.
			if(activity.Count > 0)
			{
				ClearBegun();
			}
			return continueCastingWhenDone;
		}
		
		// interpet extra options
		if(extraOptions == "Hover")
		{
			OnMouseRayOver(info, hit);
			return continueCastingWhenDone;
		}
		
		else if(extraOptions == "EndHover")
		{
			OnMouseRayExit(info, hit);
			return continueCastingWhenDone;
		}
		
		// check for null info
		if(info == null)
		{
			return continueCastingWhenDone;
		}
		
		// find out if this input ID has values in our array
		// if it is only size 0, or null, we do not restrict
		// if it is sized greater than 0, we restrict
		if(inputIDRestrictionOption.Length > 0)
		{
			bool hasInvalid = true;
			foreach(int allowedID in inputIDRestrictionOption)
			{
				if(allowedID == info.inputID)
				{
					hasInvalid = false;
					break;
				}
			}
			
			// stop if restricted
			if(hasInvalid == true)
			{
				return continueCastingWhenDone;
			}
		}
		
		// if it has begun, transfer this newer info to the begun item
		InputBegun ib = GetBegun(info.inputID);
		// The stored info and hit are refreshed before any handler runs, so events raised from the
		// entry carry the newest point.
		if(ib != null)
		{
			ib.lastInfo = info;
			ib.lastHit = hit;
		}
		
		// On Began this adds an entry with begun false. HasBegunID then reports no press for that
		// id, and Update never adds held time to it.
		if(extraOptions == "CastStopped")
		{
			// create activity if it does not exist for this
			if(info.phase == EInputPhase.Began)
			{
				// The press viewport point and canceledByMove are reset here as well, so move
				// cancelling measures from this point.
				ib = new InputBegun(false, info.inputID);
				ib.heldOver = true;
				ib.lastHit = hit;
				ib.lastInfo = info;
				ib.hitFrom = info.cameraOrigin;
				activity.Add(ib);
				
				pressViewportPoint = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
				pressViewportPoint.z = 0.0f;
				canceledByMove = false;
			}
			
			OnCastStopped(info.inputID);

			return continueCastingWhenDone;
		}
		
		// OnPress runs before the viewport point is reset, so listeners see the press before any
		// move check.
		if(info.phase == EInputPhase.Began)
		{
			OnPress(info, hit);
			pressViewportPoint = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
			pressViewportPoint.z = 0.0f;
			canceledByMove = false;
		}
		
		// stop here if cancelled while moving
		if(canceledByMove)
		{
			return continueCastingWhenDone;
		}
		
		if(extraOptions == "Cancel")
		{
			OnCancel(info.inputID);
		}
		
		else if(extraOptions == "HoldAway")
		{
			SetHeldOver(info.inputID, false);
		}
			
		else if(info.phase == EInputPhase.Ended)
		{
			if(HasBegunID(info.inputID) || allowReleaseWithoutPress)
			{
				OnRelease(info.inputID);
			}
			else
			{
				OnCancel(info.inputID);
			}
		}
		else if(info.phase == EInputPhase.Moved)
		{
			if(HasBegunID(info.inputID) == false)
			{
				if(allowMoveOntoPress)
				{
					OnPress(info, hit);
				}
			}
			else
			{
				SetHeldOver(info.inputID, true);
			}
			
			// The distance is in viewport units, so 0.1 is a tenth of the screen. For example, a
			// press at (0.5, 0.5) moved to (0.5, 0.62) has magnitude 0.12, which is over 0.1 and
			// cancels.
			if(cancelIfMovedByInViewport > 0.0f)
			{
				// get current point
				Vector3 viewPoint = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
				viewPoint.z = 0.0f;
				
				// subtract begin
				Vector3 comparePoint = viewPoint - pressViewportPoint;
				
				// if greater than, cancel out
				float mag = comparePoint.magnitude;
				if(mag > cancelIfMovedByInViewport)
				{
					// OnCancel removes the entry it cancels, so each pass shrinks the list and the
					// loop ends.
					while(activity.Count > 0)
					{
						OnCancel(activity[0].id);
					}
					
					canceledByMove = true;
					return continueCastingWhenDone;
				}
			}
		}
		
		return continueCastingWhenDone;
	}
	
	// update
	public virtual void Update()
	{
		// Only entries that are held over and begun gain time. Every other entry gets heldAway
		// each frame.
		foreach(InputBegun ib in activity)
		{
			if(ib.heldOver && ib.begun)
			{
				ib.heldTime += TimeKeeper.deltaTime;
				OnHeld(ib);
			}
			else if(recieverActive)
			{
				OnHeldAway(ib);
			}
		}
		
		// timer for tapping
		timeSinceLastTap += TimeKeeper.deltaTime;
		// Example: with the 0.45 window, a second tap 0.5 seconds after the first starts counting
		// from zero again.
		if(timeSinceLastTap > timeAllowBetweenForMultiTap)
		{
			tapCount = 0;
		}
	}
	
	public void OnDisable()
	{
		if(activity.Count > 0)
		{
			Debug.Log("canceling begun on : " + name);
			ClearBegun();
			Debug.Log(name + " now has : " + activity.Count);
		}
	}
	
	protected void ClearBegun()
	{
		// Works on a copy because OnCancel removes entries from activity while it runs.
		List<InputBegun> toCancel = new List<InputBegun>();
		foreach(InputBegun ib in activity)
		{
			toCancel.Add(ib);
		}
		
		foreach(InputBegun ib in toCancel)
		{
			OnCancel(ib.id);
		}
	}
	
	// Tap 
	public void OnHeld(InputBegun ib)
	{
		ib.heldOver = true;
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.held, ib.lastInfo, ib.lastHit, ib);
		}

	}
	
	public void OnHeldAway(InputBegun ib)
	{
		ib.heldOver = false;
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.heldAway, ib.lastInfo, ib.lastHit, ib);
		}
		
		ib.keptOver = false;
	}
	
	// Press
	public void OnPress(InputPointInfo info, RaycastHit hit)
	{
		InputBegun ib = new InputBegun(true, info.inputID);
		ib.heldOver = true;
		ib.lastHit = hit;
		ib.lastInfo = info;
		ib.hitFrom = info.cameraOrigin;
		activity.Add(ib);
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.pressed, info, hit, ib);
		}
	}
	
	// Release
	public void OnRelease(int id)
	{
		// it is not a long press unless kept over
		InputBegun ib = GetBegun(id);
		if(ib == null)
		{
			return;
		}
		
		// A tap means the entry was held for less than tapTime. heldTime grows only in Update, and
		// only while the entry is held over and begun.
		if(ib.heldTime < tapTime)
		{
			// send single tap event
			if(onInputEvent != null)
			{
				onInputEvent(EPointInputEvent.tap, ib.lastInfo, ib.lastHit, ib);
			}
			
			// set count if it was a single tap,
			timeSinceLastTap = 0.0f;
			tapCount++;
			
			// if we are having a multi tap
			if(tapCount == multiTapTriggerCount)
			{
				// raise multi tap event
				if(onInputEvent != null)
				{
					onInputEvent(EPointInputEvent.multiTap, ib.lastInfo, ib.lastHit, ib);
				}
				
				// reset tap count
				tapCount = 0;
			}
		}
		
		else if(ib.keptOver == true)
		{
			if(onInputEvent != null)
			{
				onInputEvent(EPointInputEvent.longTap, ib.lastInfo, ib.lastHit, ib);
			}
		}
		
		// it is implied that we always have a release event normal, unless a long tap is realized
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.released, ib.lastInfo, ib.lastHit, ib);
		}
		
		// remove activity for this ID
		RemoveBegun(ib.lastInfo.inputID);
	}
	
	// Cancel
	public void OnCancel(int id)
	{
		InputBegun ib = GetBegun(id);

		if(ib == null)
		{
			return;
		}
		
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.canceled, ib.lastInfo, ib.lastHit, ib);
		}
		
		RemoveBegun(ib.lastInfo.inputID);
	}
	
	public void OnCastStopped(int id)
	{
		InputBegun ib = GetBegun(id);
		if(ib == null)
		{
			return;
		}
		
		// The entry stays in activity, but it can no longer count as a long tap.
		ib.keptOver = false;
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.castStopped, ib.lastInfo, ib.lastHit, ib);
		}
	}

	public void OnMouseRayOver(InputPointInfo info, RaycastHit hit)
	{
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.mouseOver, info, hit, null);
		}
	}
	
	public void OnMouseRayExit(InputPointInfo info, RaycastHit hit)
	{
		if(onInputEvent != null)
		{
			onInputEvent(EPointInputEvent.mouseExit, info, hit, null);
		}
	}
	#endregion
}
