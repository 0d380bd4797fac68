/*
 * Passes at most once per CooldownTime seconds: a passing check stamps the current time, and later
 * checks fail until that stamp plus CooldownTime is reached.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Condition/Cooldown")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Cooldown")]
	public class CooldownCondition : AbstractCondition
	{
        public float CooldownTime = 0f;

        protected float LastExecutionTime = 0f;

        private bool hasBeenTriggeredOnce = false;

		protected override bool IsConditionSatisfied()
        {

            bool isConditionMet = CheckCoolDown();

            if (isConditionMet)
            {
                // Only passing checks restart the cooldown; failed checks leave the stamp
                // unchanged.
                LastExecutionTime = Time.time;
            }
		    // Set after every check, so from then on only the time comparison decides.
		    hasBeenTriggeredOnce = true;
            return isConditionMet;
        }

        private bool CheckCoolDown()
        {
            // The first check passes, whatever CooldownTime holds, unless forced unmet before it.
            // Example: CooldownTime 2 and a pass at 10 blocks until Time.time reaches 12.
            return (LastExecutionTime + CooldownTime <= Time.time || !hasBeenTriggeredOnce);
        }

        protected override void SetConditionState(bool isConditionMet)
        {
            if (isConditionMet)
            {
                // Forcing the condition met zeroes both the stamp and CooldownTime, so every later
                // check passes until CooldownTime is changed again.
                LastExecutionTime = 0f;
                CooldownTime = 0f;
            }
            else
            {
                // Forcing it unmet restarts the cooldown from now and uses up the first-check
                // pass.
                LastExecutionTime = Time.time;
                hasBeenTriggeredOnce = true;
            }
        }
    }
