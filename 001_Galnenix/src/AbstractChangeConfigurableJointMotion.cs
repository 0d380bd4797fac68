using Galnenix;
using UnityEngine;

/// <summary>
/// Base for performers that set one motion axis of a configurable joint to JointMotion.
/// </summary>
public abstract class AbstractChangeConfigurableJointMotion : AbstractConfigurableJointEntity
{
	public ConfigurableJointMotion JointMotion;

	protected abstract void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion);

	/// <summary>
	/// The subclass decides which motion axis receives the shared JointMotion value.
	/// </summary>
	protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
	{
		if (configurableJoint)
		{
			SetConfigurableJointMotion(configurableJoint, JointMotion);
			return new TriggerResult(this, 0f, true);
		}
		return new TriggerResult(this, 0f, false);
	}
}
