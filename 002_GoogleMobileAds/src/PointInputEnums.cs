using UnityEngine;

/// <summary>
/// NA marks no active input phase.
/// </summary>
public enum EInputPhase
{
	Began = 0,
	Moved,
	Ended,
	NA,
};

public enum EPointInputEvent
{
	pressed = 0,
	held,
	released,
	canceled,
	heldAway,
	tap,
	longTap,
	multiTap,
	castStopped,
	mouseOver,
	mouseExit,
};
