/*
 * Shows and hides groups of renderers by fading the alpha of their material colour, each group
 * with its own delay and duration, so groups can fade in a staggered order. FindTargets wraps each
 * listed renderer in a FadeTarget that remembers its full alpha. A show or hide sets every
 * target's start and end alpha and resets one shared timer, which Update advances and hands to
 * every group. The layer finishes once all groups report done, then switches objects off after a
 * fade-out and raises the in or out callback. Ignore lists hold renderers out, and the visual-only
 * methods fade without toggling objects or raising callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Unity Boost/Input/UI/Layer/Ordered Fade")]
public class OrderedFadeLayer : InputLayer
{
    [System.Serializable]
    public class FadeTarget
    {
        /// <summary>
        /// Renderer whose material alpha is faded; targets whose renderer is gone are dropped by
        /// ClearNull.
        /// </summary>
        public Renderer target;
        float startAlpha;
        float myFullAlpha = 1.0f;
        float endAlpha = 1.0f;
        /// <summary>
        /// False when the material has no _Color property, which makes every later call a no-op for
        /// this target.
        /// </summary>
        bool hasColor = false;

        /// <summary>
        /// Takes the current alpha as the full alpha to fade back to; with setZero the renderer
        /// starts fully transparent.
        /// </summary>
        public void OnEnable(bool setZero)
        {
            if (target == null)
                return;

            if (!target.material.HasProperty("_Color"))
            {
                this.hasColor = false;
                return;
            }

            this.hasColor = true;
            this.myFullAlpha = target.material.color.a;


            if (setZero)
                this.target.material.SetAlpha(0.0f);
        }

        public void Activate()
        {
            if (target == null)
                return;

            if (!hasColor)
                return;

            // Fading from the current alpha lets a show that interrupts a hide carry on from the
            // present value.
            startAlpha = target.material.color.a;
            endAlpha = myFullAlpha;
        }

        public void Deactivate()
        {
            if (target == null)
                return;

            if (!hasColor)
                return;

            startAlpha = target.material.color.a;
            endAlpha = 0.0f;
        }

        public void AssignAlpha(float v)
        {
            if (target == null)
                return;

            if (hasColor)
            {
                // Mathf.Lerp clamps v to 0..1; from 0.2 to 1.0 at v 0.5 it gives 0.6.
                var computedAlpha = Mathf.Lerp(startAlpha, endAlpha, v);

                target.material.SetAlpha(computedAlpha);
            }
        }
    }

    [System.Serializable]
    public class FadeOrderLayer
    {
        /// <summary>
        /// Renderers to fade; FindTargets builds targets from these, and SetActiveRecursively
        /// toggles their objects.
        /// </summary>
        public Renderer[] fadeRenderers;
        public List<FadeTarget> targets = new List<FadeTarget>();
        public List<Renderer> ignoreList = new List<Renderer>();
        public string layerName = "Name";

        public float timeIn = 0.30f;
        public float timeOut = 0.30f;

        public float waitInTime = 0.0f;
        public float waitOutTime = 0.0f;

        public bool disableRendererOnFullyOut = true; //the renderers are disabled

        public bool disableObjectOnFullyOut = false; // if they lose all alpha do we switch off the game object

        /// <summary>
        /// The index advances only when nothing was removed, so runs of consecutive null entries
        /// are all dropped.
        /// </summary>
        public void ClearNull()
        {
            var i = 0;
            while (i < targets.Count)
            {
                if (targets[i].target == null)
                {
                    targets.RemoveAt(i); continue;
                }

                ++i;
            }
        }

        public void SetActiveRecursively(bool b)
        {
            foreach (var r in fadeRenderers)
            {
                if (ignoreList.Contains(r))
                    continue;
               r.gameObject.SetActiveRecursively(b);
            }
        }

        /// <summary>
        /// Returns true once this group's eased progress equals 1. The shared timer first covers
        /// the group's wait, during which nothing changes; waitInTime 0.2, timeIn 0.3 and a timer
        /// of 0.35 give (0.35 - 0.2) / 0.3 = 0.5 before easing. Any mode but fadeOut uses the in
        /// timings.
        /// </summary>
        public bool Update(float timer,EFadeType fadeMode,InterpolationMethod method)
        {
            var upTime = timeIn;
            var wait = waitInTime;

            if (fadeMode == EFadeType.fadeOut)
            {
                upTime = timeOut;
                wait = waitOutTime;
            }

           if (timer < wait )
               return false;

           timer -= wait;
 
            float computedT = timer / upTime;

            if (computedT > 1.0f)
                computedT = 1.0f;

            computedT = Mathfx.Interpolate(0,1, computedT, method);

            foreach (var target in targets)
            {
                if (ignoreList.Contains(target.target))
                    continue;

                target.AssignAlpha(computedT);

                // Re-enabled every step, so a renderer switched off by an earlier fade-out shows
                // again during a fade-in.
                target.target.enabled = true;

                // The renderer is switched off only at full fade-out, and only when
                // disableRendererOnFullyOut asks for it.
                if (computedT == 1.0f && fadeMode == EFadeType.fadeOut && disableRendererOnFullyOut)
                    target.target.enabled = false;

                // With this set, the object is switched on each step and off again only at the end
                // of a fade-out.
                if (disableObjectOnFullyOut)
                {
                    target.target.gameObject.SetActiveRecursively(true);

                    if(computedT == 1.0f && fadeMode == EFadeType.fadeOut )
                        target.target.gameObject.SetActiveRecursively(false);
                }
            }

            if (computedT == 1.0f)
              return true;

            return false;
        }
    }

    public bool activeOnStart = true;
    bool initialised = false;

    /// <summary>
    /// invokeMethod is sent as a message to invokeOnPreTargetFind before renderers are gathered,
    /// when both are set.
    /// </summary>
    public string invokeMethod = string.Empty;
    public GameObject invokeOnPreTargetFind;

    public FadeOrderLayer[] fades;
    /// <summary>
    /// Set by the visual-only methods, so the end of a fade neither switches objects off nor raises
    /// callbacks.
    /// </summary>
    bool visualOnly = false;
    /// <summary>
    /// Gates Update; the timer counts up only while this is true.
    /// </summary>
    bool update = false;

    float timer = System.Single.PositiveInfinity;

    public InterpolationMethod inMethod= InterpolationMethod.SmoothStep;
    public InterpolationMethod outMethod= InterpolationMethod.SmoothStep;

    InterpolationMethod method = InterpolationMethod.SmoothStep;

    EFadeType fadeMode = EFadeType.notFading;

    /// <summary>
    /// When true, only the objects of the listed renderers are switched on and off, not this whole
    /// object.
    /// </summary>
    public bool activityIndividually = false;

/// <summary>
/// notFading marks no fade in progress; it is restored after each finished or instant fade.
/// </summary>
public enum EFadeType
{
    notFading,
    fadeIn,
    fadeOut,
}

    public void OnEnable()
    {
        if (!initialised)
            Initialise();
    }

	public override void Initialise()
    {
        Behave();

        // Set before FindTargets, so its OnEnable(!isActive) zeroes alpha only when the layer
        // starts hidden.
        if (activeOnStart)
        {
            isActive = true;
        }

        // Emptied so targets are rebuilt from fadeRenderers, with each full alpha read afresh.
        foreach (var f in fades)
           f.targets.Clear();

        FindTargets();

        if (!activeOnStart)
        {
            if (!activityIndividually)
                this.gameObject.SetActiveRecursively(false);
            else
            {
                foreach (var f in fades)
                f.SetActiveRecursively(false);
            }
            base.DeactivateLayer();
        }
        else
            base.ActivateLayer();

        initialised = true;
	}

    /// <summary>
    /// Searches every group, so a renderer listed by several groups gets a target only in the first
    /// group FindTargets reaches.
    /// </summary>
    bool TargetsContains(Renderer r)
    {
        foreach (var fade in fades)
            foreach (var t in fade.targets)
            {
                if (t.target == null)
                    continue;

                if (t.target == r)
                    return true;
            }

        return false;     
    }

    public void FindTargets()
    {
         if (invokeOnPreTargetFind != null && invokeMethod != string.Empty)
         {
             invokeOnPreTargetFind.SendMessage(invokeMethod);
         }

        foreach (var f in fades)
        {
            f.ClearNull();

            // Only renderers without a target anywhere get one; ones already held keep their
            // recorded full alpha.
            foreach (var r in f.fadeRenderers)
            {
                if (TargetsContains(r))
                    continue;

                var newTarget = new FadeTarget();
                newTarget.target = r;
                newTarget.OnEnable(!isActive);

                f.targets.Add(newTarget);
            }
        }
    }

    /// <summary>
    /// Adds each renderer to the ignore list of the first group, in fades order, that lists it; the
    /// search stops early if a group already ignores it, and renderers no group lists are not
    /// added.
    /// </summary>
    public void AddToIgnore(List<Renderer> toAdd)
    {
        var has = false;

        foreach (var t in toAdd)
        {
            has = false;

            foreach (var f in fades)
            {
                if (f.ignoreList.Contains(t))
                    break;

                foreach (var r in f.fadeRenderers)
                {
                    if (r == t)
                    {
                        f.ignoreList.Add(t);
                        has = true;
                        break;
                    }
                }
                if (has)
                    break;
            }
        }
    }

    public void RemoveFromIgnore(List<Renderer> toRemove)
    {
        foreach (var t in toRemove)
        {
            foreach (var fade in fades)
            {
                // Removed from every group's list, not just the first.
                if (fade.ignoreList.Contains(t))
                    fade.ignoreList.Remove(t);
            }
        }
    }

    public void ClearIgnores()
    {
        foreach (var f in fades)
            f.ignoreList.Clear();
    }

    [ContextMenu("Show")]
    public override void ActivateLayer()	
    {
        if (!initialised) Initialise();

        visualOnly = false;

        // Objects come on first so the fade-in can be seen; with activityIndividually this object
        // itself is left as it is.
        if (!activityIndividually)
            this.gameObject.SetActiveRecursively(true);
        else
        {
             foreach(var f in fades)
              f.SetActiveRecursively(true);
        }

        base.ActivateLayer();

        timer = 0.0f;

        // Each target starts from its present alpha toward its full alpha.
        foreach (var fade in fades)
        {
            foreach (var t in fade.targets)
                t.Activate();
        }

        method = inMethod;
        // Hands the fade to Update, which reads fadeMode to pick the timings and easing.
        update = true;

        fadeMode = EFadeType.fadeIn;
    }

    [ContextMenu("Hide")]
     public override void DeactivateLayer()
     {
         if (!initialised) Initialise();

         visualOnly = false;

         // Objects stay on here; Update switches them off once every group has faded out.
         base.DeactivateLayer();

         timer = 0.0f;

         foreach (var fade in fades)
         {
             foreach (var t in fade.targets)
                 t.Deactivate();
         }

         method = outMethod;
         update = true;

         fadeMode = EFadeType.fadeOut;
     }

    [ContextMenu("Show Instant")]
    public override void ActivateLayerInstant()
    {
        if (!initialised) Initialise();

        visualOnly = false;

        if (!activityIndividually)
            this.gameObject.SetActiveRecursively(true);
        else
        {
            foreach (var f in fades)
                f.SetActiveRecursively(true);
        }

        base.ActivateLayerInstant();

        // A timer far beyond any wait plus duration clamps every group's progress to 1, so the
        // fade jumps to its end at once.
        timer = 99999.0f;

        method = inMethod;
        // Update is left off, so nothing animates after this call.
        update = false;

        fadeMode = EFadeType.fadeIn;

        //Take the final timer value always.
        foreach (var fade in fades)
        {
            foreach (var t in fade.targets)
            {
                t.Activate();
                // fade.Update sets every target in the group, so it is repeated per target; by the
                // last pass every target has run Activate before the group is set.
                fade.Update(timer, fadeMode, method);
            }
        }

        fadeMode = EFadeType.notFading;
    }

    [ContextMenu("Hide Instant")]
     public override void DeactivateLayerInstant()
     {
         if (!initialised) Initialise();

         visualOnly = false;

         base.DeactivateLayerInstant();

         timer = 99999.0f;

         method = outMethod;
         update = false;

         fadeMode = EFadeType.fadeOut;

         foreach (var fade in fades)
         {
             foreach (var t in fade.targets)
             {
                 t.Deactivate();
                 fade.Update(timer, fadeMode, method);
             }
         }

         // Objects are switched off after the alphas are set, as at the end of an animated
         // fade-out.
         if (fadeMode == EFadeType.fadeOut)
         {
             if (!activityIndividually)
                 this.gameObject.SetActiveRecursively(false);
             else
             {
                 foreach (var f in fades)
                     f.SetActiveRecursively(false);
             }

         }

         fadeMode = EFadeType.notFading;
     }

    /// <summary>
    /// Fades the alpha in as ActivateLayer does, but without switching objects on or calling the
    /// base activation.
    /// </summary>
    [ContextMenu("Show Visuals")]
    public override void ActivateVisuals()
    {
        if (!initialised) Initialise();

        timer = 0.0f;

        foreach (var fade in fades)
        {
            foreach (var t in fade.targets)
                t.Activate();
        }

        method = inMethod;
        update = true;

        fadeMode = EFadeType.fadeIn;

        visualOnly = true;

    }

    /// <summary>
    /// Fades out as DeactivateLayer does, without the base deactivation, and leaves objects on
    /// afterwards.
    /// </summary>
    [ContextMenu("Hide Visuals")]
    public override void DeactivateVisuals()
    {
        if (!initialised) Initialise();

        timer = 0.0f;

        foreach (var fade in fades)
        {
            foreach (var t in fade.targets)
                t.Deactivate();
        }

        method = outMethod;
        update = true;

        fadeMode = EFadeType.fadeOut;

        visualOnly = true;

    }

    public void Update()
    {
        if (update)
        {
            timer += Time.deltaTime;

            bool stillUpdate = true;

            // Picked afresh each frame from fadeMode, shadowing the field of the same name, which
            // only the instant methods pass on.
            var method = inMethod;

            if (fadeMode == EFadeType.fadeOut)
                method = outMethod;

            // The layer is done only when every group reports done, so it lasts as long as its
            // slowest group; groups (wait 0, time 0.3) and (wait 0.2, time 0.3) finish together at
            // about 0.5 s. With no groups it finishes on the first frame.
            foreach (var fade in fades)
            {
                var done = fade.Update(timer,fadeMode,method); 

                if (!done)
                    stillUpdate = false;
            }

            //Define that we have finished.
            if (stillUpdate)
            {
                update = false;

                if (!visualOnly)
                {
                    // Switched off before onLayerOutFinish, so listeners see the layer hidden.
                    if (fadeMode == EFadeType.fadeOut)
                    {
                        //We faded out.
                        if (!activityIndividually)
                            this.gameObject.SetActiveRecursively(false);
                        else
                        {
                            foreach (var f in fades)
                                f.SetActiveRecursively(false);
                        }
                    }

                    if (fadeMode == EFadeType.fadeIn && this.onLayerInFinish != null)
                        onLayerInFinish();
                    else if (fadeMode == EFadeType.fadeOut && this.onLayerOutFinish != null)
                        onLayerOutFinish();
                }
            fadeMode = EFadeType.notFading;
            }
        }
    }
}
