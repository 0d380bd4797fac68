/*
 * Spawns an object through Unity's legacy networking when triggered, using the position and
 * rotation from Position and the network group GroupNumber. If the result is a GameObject, Trigger
 * then applies an optional scale and an optional parent. When ObjectsToCallBack has entries, it
 * also adds a CallBack component that holds them. Success means only that something was
 * instantiated.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Instantiate Object"), GalnenixLogicMenu("Performer/Network/Instantiate Object")]
public class NetworkInstantiateObject : AbstractObjectEntity
{
    public InstantiatePosition Position = new InstantiatePosition();
    public int GroupNumber = 0;

    public Transform Parent;
    public GameObject[] ObjectsToCallBack;

    protected override TriggerResult Trigger(UnityEngine.Object instantiate)
    {
        Object instantiatedObject = InstantiateGameObject(instantiate);
        // A result that is not a GameObject skips all the setup below, but it still counts as
        // success.
        GameObject instantiatedGameObject = instantiatedObject as GameObject;
        if (instantiatedGameObject)
        {
            SetScale(Position, instantiatedGameObject);
            SetParent(Parent, instantiatedGameObject);
            AddCallBacksToInstantiatedObject(instantiatedGameObject);
        }

        return new TriggerResult(this, 0.0f, (instantiatedObject != null));
    }

    private Object InstantiateGameObject(UnityEngine.Object instantiate)
    {
        Vector3 spawnPosition = Position.GetSpawnPosition();
        Quaternion spawnRotation = Position.GetSpawnRotation();

        return Network.Instantiate(instantiate, spawnPosition, spawnRotation, GroupNumber);
    }

    private void SetScale(InstantiatePosition position, GameObject instantiatedGameObject)
    {
        if (position.UseScale)
        {
            instantiatedGameObject.transform.localScale = position.GetSpawnScale();
        }
    }

    private void SetParent(Transform parent, GameObject instantiatedGameObject)
    {
        if (parent)
        {
            // Setting the parent keeps the world position, so the object stays where it spawned in
            // the world.
            instantiatedGameObject.transform.parent = parent;
        }
    }

    private bool AddCallBacksToInstantiatedObject(GameObject instantiatedGameObject)
    {
        if (!ObjectsToCallBack.IsNullOrEmpty())
        {
            // The array reference is shared with the CallBack component, not copied.
            CallBack callBack = instantiatedGameObject.AddComponent<CallBack>();
            callBack.ObjectsToCallBack = ObjectsToCallBack;
            return true;
        }
        return false;
    }
}
