/*
 * Keeps at most one of a list of named InputLayer entries shown, swapping between them by name. A
 * request to show a new layer first hides the current one and subscribes to its onLayerOutFinish.
 * OnLayerFinishOut then activates the entry named by targetLayer and waits for its
 * onLayerInFinish, with transitioning blocking further requests in between. beginTransitionTo,
 * oldLayerOut and newLayerIn report these stages to outside listeners.
 */
using UnityEngine;

public class SingleLayerManager : MonoBehaviour
{
    [System.Serializable]
    public class LayerClass
    {
        public InputLayer layer;
        public string layerName = "name";
    }

    public LayerClass[] layers;

    /// <summary>
    /// The entry shown or being shown; null when nothing is.
    /// </summary>
    LayerClass activeLayer;

    public string startingLayer = string.Empty;

    /// <summary>
    /// Name to show once the current layer has gone out; empty means show nothing after it.
    /// </summary>
    string targetLayer = string.Empty;

    /// <summary>
    /// True from the start of a show or hide until its finish callback; DisplayLayer and
    /// DisplayLayerInstant ignore calls while it holds.
    /// </summary>
    bool transitioning = false;

	public StandardDelegates.BlankDelegate oldLayerOut;
	public StandardDelegates.BlankDelegate newLayerIn;
	public StandardDelegates.StringDelegate beginTransitionTo;

    public bool startInstant = true;

    public bool displayOnStart = true;

    public bool isTransitioning
    {
        get
        {
            return transitioning;
        }
    }

	// Use this for initialization
	void Start () 
    {
        if (startingLayer != string.Empty)
        {
            if (displayOnStart)
            {
                if (startInstant)
                    DisplayLayerInstant(startingLayer);
                else
                    DisplayLayer(startingLayer);
            }
            else
            {
                // Without display the matching entry is only recorded as active, not shown, so a
                // later DisplayLayer of another name will hide it first.
                targetLayer = startingLayer;

                // The first entry with the name wins; with no match activeLayer is left as it was.
                foreach (var entry in layers)
                {
                    if (entry.layerName == targetLayer)
                    {
                        activeLayer = entry;
                        break;
                    }
                }
            }
        }
	}

    /// <summary>
    /// Records the starting entry as active without showing it, as Start does with displayOnStart
    /// off.
    /// </summary>
    public void SetAsStarting()
    {
        if (startingLayer != string.Empty)
        {
                targetLayer = startingLayer;

                foreach (var entry in layers)
                {
                    if (entry.layerName == targetLayer)
                    {
                        activeLayer = entry;
                        break;
                    }
                }
        }
    }

    public void OnLayerFinishOut()
    {
        // Unsubscribing keeps handlers from piling up on a layer that is hidden again later.
        if (activeLayer != null && activeLayer.layer != null)
            activeLayer.layer.onLayerOutFinish -= OnLayerFinishOut;

        activeLayer = null;

        // Cleared before ActivateLayer, which sets it again when the next layer starts coming in.
        transitioning = false;

        if (targetLayer != string.Empty)
            ActivateLayer();

		// Raised after the next layer has already begun to show.
		if (oldLayerOut != null)
			oldLayerOut();
    }

    public void OnLayerFinishIn()
    {
        // ActivateLayer sets activeLayer before it subscribes, so this is the layer that just
        // finished.
        activeLayer.layer.onLayerInFinish -= OnLayerFinishIn;
        transitioning = false;

		if(newLayerIn != null)
			newLayerIn();
    }

    /// <summary>
    /// Ignored while transitioning; a request for the name already active does nothing, and an
    /// entry whose layer is null counts as nothing shown.
    /// </summary>
    public void DisplayLayer(string layerName)
    {
        if (transitioning)
            return;

        if (activeLayer == null)
        {
            DisplayFromNull(layerName);
        }
        else if (activeLayer.layerName != layerName)
        {
            //Animated things can be disabled while being on list.
            if (activeLayer.layer == null)
            {
                DisplayFromNull(layerName);
            }
            else
            {
                DisplayFromLayer(layerName);
            }
        }

    }

    void DisplayFromNull(string layerName)
    {
        // If no entry has this name, ActivateLayer finds nothing, so no layer shows and
        // transitioning stays false.
        targetLayer = layerName;

		if(beginTransitionTo != null)
			beginTransitionTo(layerName);

        ActivateLayer();
    }

    void DisplayFromLayer(string layerName)
    {
        targetLayer = layerName;
		
		if(beginTransitionTo != null)
			beginTransitionTo(layerName);
		
        // Subscribing before the call routes the hide's completion back here, which then shows
        // targetLayer.
        activeLayer.layer.onLayerOutFinish += OnLayerFinishOut;
        activeLayer.layer.DeactivateLayer();

        transitioning = true;
    }

    /// <summary>
    /// Same flow as DisplayLayer, but through the layers' instant show and hide.
    /// </summary>
    public void DisplayLayerInstant(string layerName)
    {
        if (transitioning)
            return;

        if (activeLayer == null)
        {
            targetLayer = layerName;
			
			if(beginTransitionTo != null)
				beginTransitionTo(layerName);
			
            ActivateLayerInstant();
        }
        else if (activeLayer.layerName != layerName)
        {
            targetLayer = layerName;
			
			if(beginTransitionTo != null)
				beginTransitionTo(layerName);
			
            activeLayer.layer.onLayerOutFinish += OnLayerFinishOut;
            activeLayer.layer.DeactivateLayerInstant();

            transitioning = true;
        }

        
    }
    public void Undisplay()
    {
        if (activeLayer == null)
            return;

        // An empty target makes OnLayerFinishOut only clear the active entry instead of showing
        // another.
        targetLayer = string.Empty;

        activeLayer.layer.onLayerOutFinish += OnLayerFinishOut;
        activeLayer.layer.DeactivateLayer();


    }

    void ActivateLayer()
    {
        // Only the first entry with the target name is shown; the onLayerInFinish subscription is
        // what later clears transitioning.
        foreach (var entry in layers)
        {
            if (entry.layerName == targetLayer)
            {
                transitioning = true;
                activeLayer = entry;
                entry.layer.onLayerInFinish += OnLayerFinishIn;
                entry.layer.ActivateLayer();
                return;
            }
        }
    }

    void ActivateLayerInstant()
    {
        // Same lookup as ActivateLayer, using the layer's instant show.
        foreach (var entry in layers)
        {
            if (entry.layerName == targetLayer)
            {
                transitioning = true;
                activeLayer = entry;
                entry.layer.onLayerInFinish += OnLayerFinishIn;
                entry.layer.ActivateLayerInstant();
                return;
            }
        }
    }
}
