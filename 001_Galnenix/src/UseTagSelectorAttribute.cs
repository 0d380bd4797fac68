using System;

/// <summary>
/// Marks a tag field (a string or an array of them) to be edited with a tag selector.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class UseTagSelectorAttribute : Attribute
{
}
