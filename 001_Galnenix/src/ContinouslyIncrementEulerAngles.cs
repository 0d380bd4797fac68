/*
 * Each trigger flips an on/off switch; while it is on, every physics step adds a fixed Euler
 * increment to each listed transform, so the rotation runs until the next trigger turns it off.
 */
using System.Collections.Generic;
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Transform/Variables/Continously Increment Euler Angles")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Continously Increment Euler Angles")]
    public class ContinouslyIncrementEulerAngles : Performer
    {
        [SerializeField]
        private bool toggle = false;

        [SerializeField]
        [OutgoingTarget]
        private List<Transform> transformsToAffect = new List<Transform>();
       
        [SerializeField]
        private Vector3 eulerAnglesIncrement = Vector3.zero;

        protected override TriggerResult OnActivatedByTrigger(object value = null)
        {
            // The switch is flipped, not set, so two triggers in a row stop the rotation again,
            // and the trigger value is ignored.
            toggle = !toggle;
            return new TriggerResult(this, 0f, true);
        }

        /// <summary>
        /// Runs once per fixed step, so an increment of 1 degree at 50 steps per second turns a
        /// transform 50 degrees per second.
        /// </summary>
        public void FixedUpdate()
        {
            if (toggle)
            {
                foreach (Transform t in transformsToAffect)
                {
                    // Null or destroyed entries are skipped, not removed from the list.
                    if (t != null)
                    {                                                                      
                            t.eulerAngles = t.eulerAngles.IncrementDegrees(eulerAnglesIncrement);
                    }
                }
            }
        }
    }
