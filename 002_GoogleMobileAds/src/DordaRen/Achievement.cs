/*
 * Tracks progress of social-platform achievements and reports it through Unity's Social API.
 * AchievementType is the per-achievement inspector setting. Achievement holds the live state,
 * which an Assign overload fills from a platform achievement or description. Changing progress
 * sets toBePolled, and Poll sends one ReportProgress per change. Reaching 100 percent for the
 * first time polls at once and then calls UnitySocial.instance.OnAchievementCompleted.
 * IncremetaryAchievement counts whole steps up to amountToAimFor and turns them into a percentage
 * when polled.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace DordaRen
{
	[Serializable]
	public class AchievementType
	{
		public EAchievementType type;

		public string gameAchievementID = string.Empty;

		public int amountToAimFor = 10;
	}

	public class Achievement
	{
		public double percentCompleted
		{
			get
			{
				return this._percentCompleted;
			}
			// Poll runs before the completion callback, so completed is already true when
			// OnAchievementCompleted runs. Setting 100 or more on an achievement that is already
			// completed only marks it for polling, and Poll then ignores it.
			set
			{
				this._percentCompleted = value;
				this.toBePolled = true;
				if (this._percentCompleted >= 100.0 && !this.completed)
				{
					this.Poll();
					UnitySocial.instance.OnAchievementCompleted(this.id);
				}
			}
		}

		public void AddPercentage(double extra)
		{
			this.percentCompleted = this._percentCompleted + extra;
		}

		/// <summary>
		/// Nothing is sent for a completed achievement or for one whose value has not changed since
		/// the last report, so calling Poll repeatedly is harmless. A value of 100 or more is cut
		/// to 100 and marks the achievement completed before sending.
		/// </summary>
		public virtual void Poll()
		{
			if (this.completed || !this.toBePolled)
			{
				return;
			}
			if (this._percentCompleted >= 100.0)
			{
				this._percentCompleted = 100.0;
				this.completed = true;
			}
			Social.ReportProgress(this.id, this._percentCompleted, new Action<bool>(this.ReportSuccessful));
			// The flag is cleared whether or not the report later succeeds. ReportSuccessful only
			// logs, so a failed report is sent again only after progress changes.
			this.toBePolled = false;
		}

		public void ReportSuccessful(bool success)
		{
			if (!success)
			{
				Debug.Log("Achievement: " + this.id + " failed to report successfully");
			}
			else
			{
				Debug.Log("Achievement: " + this.id + " has been reported successfully");
			}
		}

		public virtual void Assign(IAchievement achievement)
		{
			this.id = UnitySocial.instance.RemoveFixes(achievement.id);
			this.completed = achievement.completed;
			this._percentCompleted = achievement.percentCompleted;
			this.lastReportedDate = achievement.lastReportedDate;
			// A completed achievement is never left hidden, whatever the platform reports.
			if (this.completed)
			{
				this.isHidden = false;
			}
			else
			{
				this.isHidden = achievement.hidden;
			}
		}

		/// <summary>
		/// The type argument is not used here; the IncremetaryAchievement override reads
		/// amountToAimFor from it.
		/// </summary>
		public virtual void Assign(IAchievement achievement, AchievementType type)
		{
			this.id = UnitySocial.instance.RemoveFixes(achievement.id);
			this.completed = achievement.completed;
			this._percentCompleted = achievement.percentCompleted;
			this.lastReportedDate = achievement.lastReportedDate;
			if (this.completed)
			{
				this.isHidden = false;
			}
			else
			{
				this.isHidden = achievement.hidden;
			}
		}

		/// <summary>
		/// A description carries no progress, so the achievement starts at zero and not completed;
		/// lastReportedDate keeps its previous value.
		/// </summary>
		public virtual void Assign(IAchievementDescription description, AchievementType type)
		{
			this.id = UnitySocial.instance.RemoveFixes(description.id);
			this.completed = false;
			this._percentCompleted = 0.0;
			this.isHidden = description.hidden;
		}

		public virtual void Assign(IAchievementDescription description)
		{
			this.id = UnitySocial.instance.RemoveFixes(description.id);
			this.completed = false;
			this._percentCompleted = 0.0;
			this.isHidden = description.hidden;
		}

		protected double _percentCompleted;

		public bool completed;

		public bool isHidden;

		public string id = string.Empty;

		public DateTime lastReportedDate = default(DateTime);

		protected bool toBePolled;
	}

	/// <summary>
	/// Only the two-argument Assign overloads copy amountToAimFor from the AchievementType; the
	/// single-argument ones leave the default of 10.
	/// </summary>
	public class IncremetaryAchievement : Achievement
	{
		public void IncrementBy(int amount)
		{
			this.currentAmount += amount;
			this.toBePolled = true;
			// Capping progress at the goal lets Poll test completion with equality. For example,
			// with goal 10 and progress 8, IncrementBy(5) stores 10 and reports completion
			// immediately.
			if (this.currentAmount >= this.amountToAimFor)
			{
				this.currentAmount = this.amountToAimFor;
				if (!this.completed)
				{
					this.Poll();
					UnitySocial.instance.OnAchievementCompleted(this.id);
				}
			}
		}

		public override void Poll()
		{
			if (this.completed || !this.toBePolled)
			{
				return;
			}
			double percent = 0.0;
			if (this.currentAmount == this.amountToAimFor)
			{
				this.completed = true;
				percent = 100.0;
			}
			else
			{
				// The extra 0.3 of a step lifts the reported figure slightly above the plain
				// ratio: 3 of 10 reports 33 percent, and Assign later turns 33 back into (int)(10
				// × 0.33) = 3.
				percent = (this.currentAmount + 0.3) / this.amountToAimFor * 100.0;
			}
			this._percentCompleted = percent;
			Social.ReportProgress(this.id, percent, new Action<bool>(this.ReportSuccessful));
			this.toBePolled = false;
			Debug.Log("increment polled : " + this.currentAmount.ToString());
		}

		public override void Assign(IAchievement achievement, AchievementType type)
		{
			base.Assign(achievement, type);
			this.amountToAimFor = type.amountToAimFor;
			if (this.completed)
			{
				this.currentAmount = type.amountToAimFor;
			}
			else
			{
				// Rebuilds the step count from the platform percentage by truncation; for example,
				// goal 10 at 45 percent gives 4.
				this.currentAmount = (int)(this.amountToAimFor * ((float)this.percentCompleted / 100f));
				Debug.Log(string.Concat(new object[]
				{
					"current amount is : ",
					this.currentAmount,
					"  from ",
					this.percentCompleted
				}));
			}
		}

		public override void Assign(IAchievementDescription description, AchievementType type)
		{
			base.Assign(description, type);
			this.amountToAimFor = type.amountToAimFor;
		}

		public int currentAmount;

		public int amountToAimFor = 10;
	}
}
