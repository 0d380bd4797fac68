/*
 * Completes an achievement in one step: Complete sets progress to 100, reports it at once and
 * notifies UnitySocial, and does nothing if the achievement is already completed.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace DordaRen
{
	public class BooleanAchievement : Achievement
	{
		public void Complete()
		{
			if (this.completed)
			{
				return;
			}
			this.toBePolled = true;
			this._percentCompleted = 100.0;
			this.Poll();
			UnitySocial.instance.OnAchievementCompleted(this.id);
		}
	}
}
