/*
 * Provides a frame time measured on the real-time clock and multiplied by the static timeScale,
 * through one TimeKeeper that is found or created the first time instance is used. Each LateUpdate
 * stores the real time elapsed since the previous one, so code reading deltaTime during Update
 * gets the previous frame's interval.
 */
using System;
using UnityEngine;

public class TimeKeeper : MonoBehaviour
{
	public static float deltaTime
	{
		get
		{
			return TimeKeeper.instance.sdeltaTime;
		}
	}

	public void LateUpdate()
	{
		// realtimeSinceStartup ignores Time.timeScale, so this keeps running while game time is
		// paused; TimeKeeper.timeScale is the only scaling applied.
		this.sdeltaTime = Time.realtimeSinceStartup - this.prevRealTime;
		this.sdeltaTime *= TimeKeeper.timeScale;
		this.prevRealTime = Time.realtimeSinceStartup;
	}

	public void OnEnable()
	{
		this.prevRealTime = Time.realtimeSinceStartup;
		// A second enabled TimeKeeper destroys only its own component and leaves its GameObject in
		// place.
		if (TimeKeeper.singleton == null)
		{
			TimeKeeper.singleton = this;
		}
		else if (TimeKeeper.singleton != this)
		{
			UnityEngine.Object.Destroy(this);
		}
	}

	public static TimeKeeper instance
	{
		get
		{
			if (TimeKeeper.singleton == null)
			{
				// An existing TimeKeeper in the scene is used first; only if none is found is a
				// new GameObject created to hold one.
				TimeKeeper.singleton = (UnityEngine.Object.FindObjectOfType(typeof(TimeKeeper)) as TimeKeeper);
				if (TimeKeeper.singleton == null)
				{
					GameObject singletonObject = new GameObject("_TimeKeeper_SINGLETONCREATED");
					TimeKeeper.singleton = (TimeKeeper)singletonObject.AddComponent(typeof(TimeKeeper));
				}
				if (TimeKeeper.singleton == null)
				{
					Debug.LogError("error no TimeKeeper");
				}
				// Resetting the clock here keeps the first interval from spanning the whole time
				// since startup.
				TimeKeeper.singleton.prevRealTime = Time.realtimeSinceStartup;
			}
			return TimeKeeper.singleton;
		}
	}

	public float sdeltaTime;

	private float prevRealTime;

	public static float timeScale = 1f;

	protected static TimeKeeper singleton;
}
