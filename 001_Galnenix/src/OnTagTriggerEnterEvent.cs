/*
 * Fires the tag-filtered event whenever a collider enters this object's trigger volume.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Event/Trigger/Tag Trigger Enter")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Tag Trigger Enter")]
public class OnTagTriggerEnterEvent : BaseTagTriggerEvent
{
    public void OnTriggerEnter(Collider other)
    {
        Activate(other);
    }
}
