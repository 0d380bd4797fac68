/*
 * Delivers a trigger to every Entity component on the given GameObjects and caches component
 * lookups per object. TriggerGameObjectEntities finds each object's entities through GetEntities,
 * activates each one with the caller and the value, gathers the results in order, and lets each
 * entity continue its chain. Three static dictionaries cache the entities on the object, the
 * entities in its children, and the entities on the object plus its parent.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Galnenix {
	public static class EntityUtility {
		/// <summary>
		/// Entries are added on the first lookup of an object and are not removed here, so later
		/// lookups reuse that first array.
		/// </summary>
		private static readonly Dictionary<GameObject, Entity[]> CachedEntities = new Dictionary<GameObject, Entity[]>();
		private static readonly Dictionary<GameObject, Entity[]> CachedEntitiesInChildren = new Dictionary<GameObject, Entity[]>();
		private static readonly Dictionary<GameObject, Entity[]> CachedEntitiesInParents = new Dictionary<GameObject, Entity[]>();

		public static IEnumerable<TriggerResult> TriggerGameObjectEntities(Component triggeredBy, GameObject gameObjectToTrigger, object value = null) {
			// Wraps the single object in an array, so a null object yields an empty result list.
			return TriggerGameObjectEntities(triggeredBy, new[] { gameObjectToTrigger }, value);
		}

		public static List<TriggerResult> TriggerGameObjectEntities(Component triggeredBy, IEnumerable<GameObject> gameObjectsToTrigger, object value = null) {
			List<TriggerResult> triggerResults = new List<TriggerResult>();
			foreach (var gameObject in gameObjectsToTrigger) {
				// Null or destroyed objects are skipped and add no results.
				if (gameObject != null) {
					var entities = GetEntities(gameObject);
					foreach (var entity in entities) {
						var result = entity.DoActivateTrigger(triggeredBy, value);
						triggerResults.Add(result);
						// A performer that succeeded goes on to its own links, at once or after its wait.
						entity.ContinueChain(result, value);
					}
				}
			}
			return triggerResults;
		}

		public static IEnumerable<Entity> GetEntities(GameObject targetGameObject) {
			// Inactive objects give an empty sequence and are not cached, so they are looked up
			// afresh once they are active.
			if (!targetGameObject.active) {
				return Enumerable.Empty<Entity>();
			} else if (CachedEntities.ContainsKey(targetGameObject)) {
				return CachedEntities[targetGameObject];
			} else {
				var entities = targetGameObject.GetComponents<Entity>();
				CachedEntities.Add(targetGameObject, entities);
				return entities;
			}
		}

		public static IEnumerable<Entity> GetEntitiesInChildren(GameObject targetGameObject) {
			if (!targetGameObject.active) {
				return Enumerable.Empty<Entity>();
			} else if (CachedEntitiesInChildren.ContainsKey(targetGameObject)) {
				return CachedEntitiesInChildren[targetGameObject];
			} else {
				var entities = targetGameObject.GetComponentsInChildren<Entity>();
				CachedEntitiesInChildren.Add(targetGameObject, entities);
				return entities;
			}
		}

		public static IEnumerable<Entity> GetEntitiesInParents(GameObject targetGameObject) {
			if (!targetGameObject.active) {
				return Enumerable.Empty<Entity>();
			} else if (CachedEntitiesInParents.ContainsKey(targetGameObject)) {
				return CachedEntitiesInParents[targetGameObject];
			} else {
				// Starts with the object's own entities, then adds those of its direct parent
				// only; higher ancestors are not walked.
				var entitiesList = new List<Entity>(targetGameObject.GetComponents<Entity>());
				AddEntitiesInparent(entitiesList, targetGameObject);
				var entitiesArray = entitiesList.ToArray();
				CachedEntitiesInParents.Add(targetGameObject, entitiesArray);
				return entitiesArray;
			}
		}

		private static void AddEntitiesInparent(List<Entity> entities, GameObject targetGameObject) {
			var parent = targetGameObject.transform.parent;
			var parentGameObject = parent != null ? parent.gameObject : null;
			if (parentGameObject != null) {
				// Goes through GetEntities, so an inactive parent contributes nothing, and the
				// parent's own cache entry gets filled.
				entities.AddRange(GetEntities(parentGameObject));
			}
		}
	}
}
