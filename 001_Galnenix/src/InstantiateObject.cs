/*
 * Clones an object, at a configured position and rotation when one is set. GameObject clones then
 * get scale, parent and a CallBack component, and the listed GameObjects' entities are triggered
 * with the clone. Every path returns a zero-delay result.
 */
using System.Collections.Generic;
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Instantiate")]
[GalnenixLogicMenu("Performer/Object/Instantiate")]
public class InstantiateObject : AbstractObjectEntity
{
    public Transform Parent;
    public InstantiatePosition Position = new InstantiatePosition();
    /// <summary>
    /// When non-empty, each GameObject clone gets a new CallBack component holding this same array.
    /// </summary>
    public GameObject[] ObjectsToCallBack;
    [SerializeField]
    private List<GameObject> gameObjectsToTriggerWithInstantiated = null;
    /// <summary>
    /// Replaced by each pass over the listed GameObjects; kept unchanged when that list is empty.
    /// </summary>
    protected List<TriggerResult> onSpawedResults = new List<TriggerResult>();

    protected override TriggerResult Trigger(Object instantiate)
    {
        if (instantiate != null)
        {
            Object result = InstantiateGameObject(instantiate);

            GameObject instantiatedGameObject = result as GameObject;

            if (instantiatedGameObject != null)
            {
                // Scale is set before parenting, and assigning transform.parent keeps world scale,
                // so the local scale is then recomputed against the parent.
                SetScale(Position, instantiatedGameObject);
                SetParent(Parent, instantiatedGameObject);
                AddCallBacksToInstantiatedObject(instantiatedGameObject);

                if (!this.gameObjectsToTriggerWithInstantiated.IsNullOrEmpty())
                {
                    // Listing this component's own GameObject counts as recursion. The entry is
                    // logged and removed from the serialized list itself, so the removal lasts for
                    // later triggers.
                    if (this.gameObjectsToTriggerWithInstantiated.Contains(gameObject))
                    {
                        Debug.LogError("You have made a recursive sequence here. This will not work.", this);
                        this.gameObjectsToTriggerWithInstantiated.Remove(gameObject);
                    }

                    this.onSpawedResults = EntityUtility.TriggerGameObjectEntities(this, this.gameObjectsToTriggerWithInstantiated, instantiatedGameObject);
                }

                return new TriggerResult(this, 0f, true);
            }

            // Non-GameObject clones get no further setup; success only means Instantiate returned
            // something.
            return new TriggerResult(this, 0f, result != null);
        }

        return new TriggerResult(this, 0f, false);
    }

    private Object InstantiateGameObject(Object instantiate)
    {
        // Without a spawn reference, Instantiate keeps the source's own position and rotation.
        if (Position.PositionToInstantiateAt != null)
        {
            Vector3 position = Position.GetSpawnPosition();
            Quaternion rotation = Position.GetSpawnRotation();

            return Instantiate(instantiate, position, rotation);
        }
        return Instantiate(instantiate);

    }

    private void SetScale(InstantiatePosition position, GameObject instantiatedGameObject)
    {
        if (position.UseScale)
        {
            Transform instantiatedGameObjectTransform = instantiatedGameObject.transform;

            if (instantiatedGameObjectTransform != null)
            {
                instantiatedGameObjectTransform.localScale = position.GetSpawnScale();
            }
            else
            {
                Debug.LogWarning("You are trying to use the scale from a transform that is missing", gameObject);
            }
        }
    }

    private static void SetParent(Transform parent, GameObject instantiatedGameObject)
    {
        if (parent != null)
        {
            instantiatedGameObject.transform.parent = parent;
        }
    }

    private bool AddCallBacksToInstantiatedObject(GameObject instantiatedGameObject)
    {
        if (!ObjectsToCallBack.IsNullOrEmpty())
        {
            CallBack callBack = instantiatedGameObject.AddComponent<CallBack>();
            callBack.ObjectsToCallBack = ObjectsToCallBack;
            return true;
        }
        return false;
    }
}
