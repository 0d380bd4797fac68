using UnityEngine;

/// <summary>
/// Destroys a game object across the network.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Destroy")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Network/Destroy")]
public class NetworkDestroy : AbstractGameObjectEntity
{
    /// <summary>
    /// There is no null check on the object, and the result is always success.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(GameObject gameObject)
    {
        Network.Destroy(gameObject);

        return new Galnenix.TriggerResult(this , 0, true);
    }
}
