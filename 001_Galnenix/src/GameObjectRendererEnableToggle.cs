/*
 * Gives the toggle base read and write access to a GameObject's Renderer enabled flag, and can
 * also pass each direct child to ToggleGameObject, merging those results into the one returned.
 */
using UnityEngine;

/// <summary>
/// Toggles specified GameObject's renderer component.
/// </summary>
[Galnenix.GalnenixLogicMenu("Performer/Component/Renderer/GameObject Renderer Enable Toggle", Galnenix.GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Renderer/GameObject Renderer Enable Toggle")]
public class GameObjectRendererEnableToggle : AbstractGameObjectEntityToggle
{
    public bool AffectChildrenRecursively = false;

    /// <summary>
    /// A GameObject without a Renderer reads as disabled.
    /// </summary>
    protected override bool GetCurrent(GameObject target)
    {
        var renderer = target.GetComponent<Renderer>();
        if (renderer != null) { return renderer.enabled; }
        return false;
    }

    protected override Galnenix.TriggerResult SetCurrent(GameObject target, bool current)
    {
        var renderer = target.GetComponent<Renderer>();
        // In this branch success is reported even when the target has no Renderer, since the
        // result starts true and only child results are added to it.
        if (AffectChildrenRecursively)
        {
            var result = new Galnenix.TriggerResult(this, 0, true);
            if (renderer != null) { renderer.enabled = current; }
            result.AddResult(AffectChildren(target));
            return result;
        }
        else if (renderer != null)
        {
            renderer.enabled = current;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }

    /// <summary>
    /// Walks only the immediate children; any deeper levels depend on what ToggleGameObject does
    /// with each child.
    /// </summary>
    private Galnenix.TriggerResult AffectChildren(GameObject target)
    {
        var result = new Galnenix.TriggerResult(this, 0, true);
        var transform = target.transform;
        var countChildren = transform.GetChildCount();
        for (int index = 0; index < countChildren; index++)
        {
            var child = transform.GetChild(index);
            result.AddResult(ToggleGameObject(child.gameObject));
        }
        return result;
    }
}
