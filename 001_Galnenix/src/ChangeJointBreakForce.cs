using UnityEngine;
using Galnenix;

    /// <summary>
    /// Sets the force limit on the given joint, and reports success, or failure when the joint is
    /// null or destroyed.
    /// </summary>
    [GalnenixLogicMenu("Performer/Component/Joint/Variables/Change Joint Break Force")]
    [AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Variables/Change Joint Break Force")]
    public class ChangeJointBreakForce : AbstractJointEntity
    {
        /// <summary>
        /// The joint breaks once the force on it exceeds this value, so the default of 0 lets
        /// almost any load break it.
        /// </summary>
        public float BreakForce;

        protected override TriggerResult Trigger(Joint joint)
        {
            if (joint)
            {
                joint.breakForce = BreakForce;
                return new TriggerResult(this, 0f, true);
            }
            
            return new TriggerResult(this, 0f, false);
        }
    }
