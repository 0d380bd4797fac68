/*
 * Shows and hides this object by animating its local scale between the scale it had at first
 * enable and zero, on only the axes enabled in toScale. Initialise records that full scale and,
 * when activeOnStart is false, collapses the object and switches it off. ActivateLayer and
 * DeactivateLayer set a start scale, an end scale and an easing method, then reset the timer.
 * Update advances the timer each frame and writes the eased scale; at the end it switches the
 * object off after a hide and raises the matching in or out callback.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Layer/Scale")]
public class ScaleLayer : InputLayer
{
    public StandardSerializables.VectorBoolean toScale = new StandardSerializables.VectorBoolean(true,true,true);

    public bool activeOnStart = true;
    bool initialised = false;
   
    /// <summary>
    /// Target of every show, taken once from the local scale in Initialise.
    /// </summary>
    Vector3 myFullScale = Vector3.one;

    /// <summary>
    /// Infinity keeps Update idle until a show or hide resets it to zero.
    /// </summary>
    float timer = System.Single.PositiveInfinity;

    public float overTime = 0.30f;

    Vector3 startScale = Vector3.zero;
    Vector3 endScale = Vector3.zero;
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

        myFullScale = myTransform.localScale;

        startScale = myTransform.localScale;

        // When hidden at start, enabled axes go to zero and the others keep their value, so with
        // toScale (true,false,true) a scale of (2,3,4) becomes (0,3,0).
        if (!activeOnStart)
        {
            //Disable on start/
            endScale = Vector3.zero;

            //Update each direction independently.

            if (!toScale.x)
                endScale.x = startScale.x;

            if (!toScale.y)
                endScale.y = startScale.y;

            if (!toScale.z)
                endScale.z = startScale.z;

            myTransform.localScale = endScale;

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

        // Starting from the current scale lets a show that interrupts a hide continue from
        // wherever the hide left off.
        startScale = myTransform.localScale;
        endScale = myFullScale;

        disableWhenDone = false;
        // The object must be active again before animating, because Unity calls Update only on
        // active objects.
        this.gameObject.SetActiveRecursively(true);

        method = inMethod;
    }

    [ContextMenu("Hide")]
     public override void DeactivateLayer()
    {
        if (!initialised) Initialise();

        base.DeactivateLayer();

        timer = 0.0f;

        startScale = myTransform.localScale;
        endScale = Vector3.zero;

        //Update each direction independently.

        if (!toScale.x)
            endScale.x = startScale.x;

        if (!toScale.y)
            endScale.y = startScale.y;

        if (!toScale.z)
            endScale.z = startScale.z;

        disableWhenDone = true;

        method = outMethod;
    }	

    public void Update()
    {
          // Runs from a show or hide, which set the timer to zero, until the end, which puts the
          // timer past any overTime until the next call.
          if (timer <= overTime)
          {
              timer += UnityEngine.Time.deltaTime;

              // Zero overTime gives t of 1 on the first frame; overTime 0.3 with 0.1 s frames
              // gives about 0.33, 0.67, then 1, and the clamp below catches any overshoot so the
              // exact test can be reached.
              float computedT = overTime > 0 ? timer/overTime : 1.0f;

              if (computedT > 1.0f)
                  computedT =1.0f;

             Vector3 computedScale = Mathfx.InterpolateVector3(startScale, endScale, computedT, method);

              myTransform.localScale = computedScale;

              if (computedT == 1.0f)
              {
                  timer = System.Single.PositiveInfinity;

                  if (disableWhenDone)
                  {
                      // Switched off before onLayerOutFinish, so listeners already see the object
                      // hidden.
                      this.gameObject.SetActiveRecursively(false);

                      if (onLayerOutFinish != null)
                          onLayerOutFinish();
                  }
                  else if (onLayerInFinish != null)
                      onLayerInFinish();
              }
          }

    }

}
