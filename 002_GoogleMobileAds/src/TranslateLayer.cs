/*
 * Shows and hides this object by moving its local position between where it sat at first enable
 * and outToLocalPosition. Initialise records that position and, when activeOnStart is false, moves
 * the object out and switches it off. ActivateLayer and DeactivateLayer set start and end points
 * and the easing method and reset the timer, which Update then advances to write each eased
 * position. The instant versions place the object directly and push the timer past overTime, so
 * any running move stops.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Layer/Translate")]
public class TranslateLayer : InputLayer
{
    public bool activeOnStart = true;
    bool initialised = false;

    /// <summary>
    /// Replaced in Initialise by the local position at first enable; every show returns here.
    /// </summary>
    Vector3 myInitPosition = Vector3.one;
    /// <summary>
    /// Local position used while hidden and as the end point of each hide.
    /// </summary>
    public Vector3 outToLocalPosition = Vector3.zero;

    /// <summary>
    /// Infinity keeps Update idle until a show or hide resets it to zero.
    /// </summary>
    float timer = System.Single.PositiveInfinity;

    public float overTime = 0.30f;

    Vector3 startPos = Vector3.zero;
    Vector3 endPos = Vector3.zero;
    public InterpolationMethod inMethod = InterpolationMethod.SmoothStep;
    public InterpolationMethod outMethod = InterpolationMethod.SmoothStep;

    InterpolationMethod method = InterpolationMethod.SmoothStep;

    bool disableWhenDone = false;

    public void OnEnable()
    {
        if (!initialised)
            Initialise();
    }

    public override void Initialise()
    {
        Behave();

        myInitPosition = myTransform.localPosition;

        if (!activeOnStart)
        {
            //Disable on start/
            myTransform.localPosition = outToLocalPosition;

            this.gameObject.SetActiveRecursively(false);
            base.DeactivateLayer(); //We still want to defined as deactivate.
        }
        else
            base.ActivateLayer();

        initialised = true;
    }

    [ContextMenu("Show")]
	public override void ActivateLayer()	
    {
        if (!initialised) Initialise();

        base.ActivateLayer();

        timer = 0.0f;

        // Starting from the current position lets a show that interrupts a hide reverse from where
        // it is.
        startPos = myTransform.localPosition;
        endPos = myInitPosition;

        disableWhenDone = false;
        // Switched on before animating, since Unity only calls Update on active objects.
        this.gameObject.SetActiveRecursively(true);

        method = inMethod;
    }

    [ContextMenu("Hide")]
     public override void DeactivateLayer()
    {
        if (!initialised) Initialise();

        base.DeactivateLayer();

        timer = 0.0f;

        startPos = myTransform.localPosition;
        endPos = outToLocalPosition;

        disableWhenDone = true;

        method = outMethod;
    }

    [ContextMenu("Show Instant")]
    public override void ActivateLayerInstant()	
    {
        if (!initialised) Initialise();

        myTransform.localPosition = myInitPosition;

        disableWhenDone = false;
        this.gameObject.SetActiveRecursively(true);

        base.ActivateLayerInstant();

        // Any value above overTime stops Update; with overTime 0.3 the timer becomes 1.3 and the
        // check fails.
        timer = overTime+1.0f;
    }

    [ContextMenu("Hide Instant")]
    public override void DeactivateLayerInstant()	
    {
        if (!initialised) Initialise();

        // Placed out and switched off at once, with nothing animated.
        myTransform.localPosition = outToLocalPosition;

        this.gameObject.SetActiveRecursively(false);

        base.DeactivateLayerInstant();

        timer = overTime+1.0f;
    }

    public void Update()
    {
        if (timer <= overTime)
        {
            timer += UnityEngine.Time.deltaTime;

            // Zero overTime makes t 1 on the first frame; otherwise t is elapsed over total, e.g.
            // 0.15 of 0.3 gives 0.5, clamped at 1 so the exact test below is reached.
            float computedT = overTime > 0 ? timer/overTime : 1.0f;

            if (computedT > 1.0f)
                computedT =1.0f;

            Vector3 computedPos = Mathfx.InterpolateVector3(startPos, endPos, computedT, method);

            
            myTransform.localPosition = computedPos;

            // Callbacks fire on the frame the position reaches its end; the timer is first put
            // past any overTime, so they fire once and a move they start is kept.
            if (computedT == 1.0f)
            {
                timer = System.Single.PositiveInfinity;

                if (disableWhenDone)
                {
                    // Switched off before onLayerOutFinish, so listeners see the object hidden.
                    this.gameObject.SetActiveRecursively(false);

                    if (onLayerOutFinish != null)
                        onLayerOutFinish();
                }
                else
                {
                    if (onLayerInFinish != null)
                        onLayerInFinish();
                }

            }
        }

    }
}
