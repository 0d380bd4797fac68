using Galnenix;
using UnityEngine;

/// <summary>
/// Creates a primitive game object
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/GameObject/Create Primitive")]
[GalnenixLogicMenu("Performer/Object/GameObject/Create Primitive")]
public class CreatePrimitive : Performer
{
	#region Public Members

	/// <summary>
	/// Parent of the created object
	/// </summary>
	public Transform Parent;

	/// <summary>
	/// Position of the created object
	/// </summary>
	public Transform Position;

	/// <summary>
	/// Rotation of the created object
	/// </summary>
	public Transform Rotation;

	/// <summary>
	/// Type of primitive to create
	/// </summary>
	public PrimitiveType Type = PrimitiveType.Cube;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Create the primitive
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// A new object is created on every activation, and nothing here keeps track of it or
		// removes it.
		GameObject primitive = GameObject.CreatePrimitive(Type);
		if (Parent)
		{
			// Setting parent keeps the world pose, so the position and rotation set below are
			// world values and are unaffected by the parent.
			primitive.transform.parent = Parent;
		}
		// Each of the reference transforms is optional. Any that is left empty keeps the default
		// from CreatePrimitive for that property.
		if (Position)
		{
			primitive.transform.position = Position.position;
		}
		if (Rotation)
		{
			primitive.transform.rotation = Rotation.rotation;
		}
		return new TriggerResult(this, 0.0F, true);
	}

	#endregion Protected Methods
}
