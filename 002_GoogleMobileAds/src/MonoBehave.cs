using UnityEngine;

/// <summary>
/// Base of the toolkit behaviours: a cached transform and a frame step that keeps running while
/// the game is paused. It sends no engine messages of its own, so subclasses declare Start,
/// Update, OnEnable and the rest as they need them.
/// </summary>
public class MonoBehave : MonoBehaviour
{
	/// <summary>
	/// The transform cached by Behave(); it stays null until Behave() has run.
	/// </summary>
	protected Transform myTransform;

	/// <summary>
	/// TimeKeeper's step, which is unscaled real time times TimeKeeper.timeScale, so it differs
	/// from Time.deltaTime and still advances when Time.timeScale is zero.
	/// </summary>
	protected float deltaTime
	{
		get
		{
			return TimeKeeper.deltaTime;
		}
	}

	/// <summary>
	/// Caches this object's transform into myTransform.
	/// </summary>
	public void Behave()
	{
		myTransform = transform;
	}
}
