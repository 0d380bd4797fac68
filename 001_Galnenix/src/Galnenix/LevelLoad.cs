using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Allows loading of level asynchronously in the background or synchronously.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Application/Level Load")]
	[GalnenixLogicMenu("Performer/Application/Level Load")]
	public class LevelLoad : Performer
	{
		/// <summary>
		/// The load types of which you can load levels with.
		/// </summary>
		public enum LevelLoadType
		{
			/// <summary>
			/// Replaces the current scene, blocking.
			/// </summary>
			LoadLevel = 0,
			LoadLevelAsync = 1,
			LoadLevelAdditive = 2,
			/// <summary>
			/// Async variants return an AsyncOperation so the result can be awaited.
			/// </summary>
			LoadLevelAdditiveAsync = 3
		}

		/// <summary>
		/// The type of level loading to use.
		/// </summary>
		public LevelLoadType LoadType = LevelLoadType.LoadLevel;

		/// <summary>
		/// The level to load.
		/// </summary>
		public string LevelNameToLoad = "Level01";

        /// <summary>
        /// Kept from the last async load; the result carries the same operation.
        /// </summary>
        private AsyncOperation asyncOperation;

		protected override TriggerResult OnActivatedByTrigger(object value = null) 
		{
			switch (LoadType) 
			{
				case LevelLoadType.LoadLevel:
					Application.LoadLevel(LevelNameToLoad);
					return new TriggerResult(this);
				case LevelLoadType.LoadLevelAsync:
					asyncOperation = Application.LoadLevelAsync(LevelNameToLoad);
					return new TriggerResult(this, asyncOperation);
				case LevelLoadType.LoadLevelAdditive:
					Application.LoadLevelAdditive(LevelNameToLoad);
					return new TriggerResult(this);
				case LevelLoadType.LoadLevelAdditiveAsync:
					asyncOperation = Application.LoadLevelAdditiveAsync(LevelNameToLoad);
					return new TriggerResult(this, asyncOperation);
			}

			// Reached only for enum values outside the four cases.
			return new TriggerResult(this, 0.0f, false);
		}
	}
}
