using System;
using UnityEngine;

namespace Targets
{
	[Serializable]
	public class TargetVector3
	{
		private void Start()
		{
			// -1 marks "not yet set"; nothing shown calls Start, so speed stays -1 until BeginFade
			// or SetFullSpeed runs.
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

		public void Update(float time)
		{
			// Speed ramp: with fadeToSpeed 2 and amountPerSecond 1, speed reaches full rate after
			// half a second.
			speed += time * fadeToSpeed;
			if (speed > amountPerSecond)
			{
				speed = amountPerSecond;
			}
			Vector3 vector = this.targetVector - this.activeVector;
			float num = speed * time;
			// Snap when the remaining distance is shorter than this step, so the value lands
			// exactly on target instead of overshooting.
			if (vector.magnitude < num)
			{
				this.activeVector = this.targetVector;
			}
			else
			{
				// Normalising keeps the step length equal to num whatever the distance left.
				vector.Normalize();
				this.activeVector += vector * num;
			}
		}

		public Vector3 activeVector = Vector3.zero;

		public Vector3 targetVector = Vector3.zero;

		public float amountPerSecond = 1f;

		public float fadeToSpeed = 2f;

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

		public float Update(float time)
		{
			this.speed += time * this.fadeToSpeed;
			if (this.speed > this.amountPerSecond)
			{
				this.speed = this.amountPerSecond;
			}
			float num = this.targetFloat - this.activeFloat;
			float num2 = this.speed * time;
			// Same snap rule as the vector version: a step bigger than the gap lands exactly on
			// targetFloat.
			if (Mathf.Abs(num) < num2)
			{
				this.activeFloat = this.targetFloat;
			}
			else if (num < 0f)
			{
				this.activeFloat -= num2;
			}
			else
			{
				this.activeFloat += num2;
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
			// Both angles are wrapped first so the 180-degree comparisons below work on a common
			// range.
			this.targetFloat = this.targetFloat.GetWrap360();
			this.activeFloat = this.activeFloat.GetWrap360();
			float num = this.targetFloat;
			float num2 = this.activeFloat;
			// Lifting one side by 360 makes the plain difference the short way: active 350 and
			// target 10 compare as 350 and 370, so the value moves +20 instead of -340.
			if (this.activeFloat - 180f > this.targetFloat)
			{
				num += 360f;
			}
			else if (this.targetFloat - 180f > this.activeFloat)
			{
				num2 += 360f;
			}
			float num3 = num - num2;
			float num4 = this.speed * time;
			if (Mathf.Abs(num3) < num4)
			{
				num2 = num;
			}
			else if (num3 < 0f)
			{
				num2 -= num4;
			}
			else
			{
				num2 += num4;
			}
			// Rewrap, since the lifted value can land above 360.
			num2 = num2.GetWrap360();
			this.activeFloat = num2;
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
