/*
 * String constants for building menu paths: GalnenixLogic is the root prefix and every other
 * constant is one segment ending in a slash, so joining GalnenixLogic, Performer and Behaviour
 * gives a nested path like those in the menu attributes.
 */
namespace Galnenix
{
	public static class GalnenixLogicNameUtility
	{
		public const string GalnenixLogic = "GALNENIX Toolbox/GALNENIX Logic/";

		/// <summary>
		/// Category segments, e.g. Destroy/ and Trigger/ as used after Event/.
		/// </summary>
		public const string Application = "Application/";
		public const string Collision = "Collision/";
		public const string Destroy = "Destroy/";
		public const string Input = "Input/";
		public const string Network = "Network/";
		public const string Render = "Render/";
		public const string Start = "Start/";
		public const string Trigger = "Trigger/";
		public const string Update = "Update/";
		
		/// <summary>
		/// Target segments, such as Behaviour/ and Component/ placed after Performer/.
		/// </summary>
		public const string Component = "Component/";
		public const string Behaviour = "Behaviour/";
		public const string Object = "Object/";
		public const string QualitySettings = "QualitySettings/";
		public const string RenderSettings = "RenderSettings/";
		
		public const string Logging = "Logging/";
		public const string Performer = "Performer/";
		public const string EventPerformer = "Event Performer/";
		
		public const string Event = "Event/";
		public const string Condition = "Condition/";
	}
}
