using System;

/// <summary>
/// Marks the target field (array or list) that a performer acts on.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class OutgoingTargetAttribute : Attribute
{
}
