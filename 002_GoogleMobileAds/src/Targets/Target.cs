/*
 * Three serializable steppers move a value toward a target at a capped speed: TargetVector3 for
 * vectors, TargetFloat for numbers and TargetAngle for angles that go the short way round. Each
 * keeps a current speed separate from the cap amountPerSecond. BeginFade drops that speed to zero
 * so Update raises it by fadeToSpeed per second up to the cap, while SetFullSpeed starts at the
 * cap. The owning component calls one of these on enable and then calls Update with its frame
 * time.
 */
using System;
using UnityEngine;

namespace Targets
{
	[Serializable]
	public class TargetVector3
	{
		private void Start()
		{
			if (speed == -1f)
			{
				speed = amountPerSecond;
			}
		}

		public void BeginFade()
		{
			speed = 0f;
		}

		public void SetFullSpeed()
		{
			speed = amountPerSecond;
		}

		/// <summary>
		/// After BeginFade with fadeToSpeed 2 and amountPerSecond 1, a 0.1 s frame raises speed to
		/// 0.2 and moves 0.02 units; full speed is reached after 0.5 s.
		/// </summary>
		public void Update(float time)
		{
			speed += time * fadeToSpeed;
			if (speed > amountPerSecond)
			{
				speed = amountPerSecond;
			}
			Vector3 toTarget = this.targetVector - this.activeVector;
			float step = speed * time;
			// Within one step of the target the value snaps onto it, so it never overshoots or
			// oscillates.
			if (toTarget.magnitude < step)
			{
				this.activeVector = this.targetVector;
			}
			else
			{
				// Normalising keeps the step length equal to step whatever the distance left.
				toTarget.Normalize();
				this.activeVector += toTarget * step;
			}
		}

		public Vector3 activeVector = Vector3.zero;

		public Vector3 targetVector = Vector3.zero;

		public float amountPerSecond = 1f;

		/// <summary>
		/// Rate at which speed grows per second while ramping up after BeginFade.
		/// </summary>
		public float fadeToSpeed = 2f;

		/// <summary>
		/// Runtime rate in units per second, set by BeginFade or SetFullSpeed and raised by Update.
		/// </summary>
		[HideInInspector]
		public float speed = -1f;
	}

	[Serializable]
	public class TargetFloat
	{
		private void Start()
		{
			if (this.speed == -1f)
			{
				this.speed = this.amountPerSecond;
			}
		}

		public void BeginFade()
		{
			this.speed = 0f;
		}

		public void SetFullSpeed()
		{
			this.speed = this.amountPerSecond;
		}

		/// <summary>
		/// Applies the same ramp as TargetVector3 in one dimension and returns the new activeFloat.
		/// </summary>
		public float Update(float time)
		{
			this.speed += time * this.fadeToSpeed;
			if (this.speed > this.amountPerSecond)
			{
				this.speed = this.amountPerSecond;
			}
			float difference = this.targetFloat - this.activeFloat;
			float step = this.speed * time;
			// A value within one step snaps to the target; otherwise the sign of the difference
			// picks the direction. For example, active 0.9, target 1 and step 0.2 give 1.
			if (Mathf.Abs(difference) < step)
			{
				this.activeFloat = this.targetFloat;
			}
			else if (difference < 0f)
			{
				this.activeFloat -= step;
			}
			else
			{
				this.activeFloat += step;
			}
			return this.activeFloat;
		}

		public float activeFloat;

		public float targetFloat;

		public float amountPerSecond = 1f;

		public float fadeToSpeed = 2f;

		[HideInInspector]
		public float speed = -1f;
	}

	[Serializable]
	public class TargetAngle
	{
		private void Start()
		{
			if (this.speed == -1f)
			{
				this.speed = this.amountPerSecond;
			}
		}

		public void BeginFade()
		{
			this.speed = 0f;
		}

		public void SetFullSpeed()
		{
			this.speed = this.amountPerSecond;
		}

		public float Update(float time)
		{
			this.speed += time * this.fadeToSpeed;
			if (this.speed > this.amountPerSecond)
			{
				this.speed = this.amountPerSecond;
			}
			this.targetFloat = this.targetFloat.GetWrap360();
			this.activeFloat = this.activeFloat.GetWrap360();
			float targetAngle = this.targetFloat;
			float activeAngle = this.activeFloat;
			// When the two angles are more than 180 apart, adding 360 to the smaller one makes the
			// difference take the short way round. With wrapped active 350 and target 10, the
			// target counts as 370, the difference is 20, and the angle rises through 360 before
			// being wrapped again.
			if (this.activeFloat - 180f > this.targetFloat)
			{
				targetAngle += 360f;
			}
			else if (this.targetFloat - 180f > this.activeFloat)
			{
				activeAngle += 360f;
			}
			float difference = targetAngle - activeAngle;
			float step = this.speed * time;
			if (Mathf.Abs(difference) < step)
			{
				activeAngle = targetAngle;
			}
			else if (difference < 0f)
			{
				activeAngle -= step;
			}
			else
			{
				activeAngle += step;
			}
			activeAngle = activeAngle.GetWrap360();
			this.activeFloat = activeAngle;
			return this.activeFloat;
		}

		public float activeFloat;

		public float targetFloat;

		public float amountPerSecond = 1f;

		public float fadeToSpeed = 2f;

		[HideInInspector]
		public float speed = -1f;
	}
}
