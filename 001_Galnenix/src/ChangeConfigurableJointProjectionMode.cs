/*
 * Sets the projection mode of a ConfigurableJoint, which decides whether the joint snaps bodies
 * back when they drift too far from its constraints.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Projection Mode")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Projection Mode")]
public class ChangeConfigurableJointProjectionMode : AbstractConfigurableJointEntity {
	public JointProjectionMode ProjectionMode;

	protected override TriggerResult Trigger(ConfigurableJoint configurableJoint) {
		// A null or destroyed joint fails without changes.
		if (configurableJoint) {
			configurableJoint.projectionMode = ProjectionMode;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
