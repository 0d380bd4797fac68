using UnityEngine;

namespace DordaRen
{
	/// <summary>
	/// The achievements' link to the platform: it turns platform ids into the game's ids and logs
	/// each achievement that completes. Found in the scene, or made on first use.
	/// </summary>
	public class UnitySocial : MonoBehaviour
	{
		// Platform decorations around the game's own achievement ids, e.g. a bundle prefix.
		public string idPrefix = string.Empty;
		public string idSuffix = string.Empty;

		protected static UnitySocial singleton = null;

		public static UnitySocial instance
		{
			get
			{
				if (singleton == null)
				{
					singleton = FindObjectOfType(typeof(UnitySocial)) as UnitySocial;
					if (singleton == null)
					{
						GameObject singletonObject = new GameObject("_UnitySocial_SINGLETONCREATED");
						singleton = (UnitySocial)singletonObject.AddComponent(typeof(UnitySocial));
					}
				}
				return singleton;
			}
		}

		public void OnAchievementCompleted(string id)
		{
			Debug.Log("Achievement completed: " + id);
		}

		/// <summary>
		/// Strips idPrefix and idSuffix from a platform id where present.
		/// </summary>
		public string RemoveFixes(string id)
		{
			if (idPrefix != string.Empty && id.StartsWith(idPrefix))
			{
				id = id.Substring(idPrefix.Length);
			}
			if (idSuffix != string.Empty && id.EndsWith(idSuffix))
			{
				id = id.Substring(0, id.Length - idSuffix.Length);
			}
			return id;
		}
	}
}
