/*
 * Writes LogLevel, Off by default, to Network.logLevel on each activation, ignores the passed
 * value, and always reports success in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	/// <summary>
	/// ChangeLogLevel changes the Network Logging Level.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Change Log Level"), GalnenixLogicMenu("Performer/Network/Variables/Change Log Level")]
	public class ChangeLogLevel : Performer
	{
		public NetworkLogLevel LogLevel = NetworkLogLevel.Off;
			
		protected override TriggerResult OnActivatedByTrigger(object value = null)
		{
			// The setting is global, not per object.
			Network.logLevel = LogLevel;
			return new TriggerResult(this, 0f, true);
		}
	}
}
