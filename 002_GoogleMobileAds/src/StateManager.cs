/*
 * Switches scenes by loading the next one additively and destroying every object that carries
 * StateParent, optionally behind a named StateTransition. LoadNewState either switches at once or
 * starts the transition's enter. The transition's peak callback later calls TransitionPeak, which
 * does the switch. Loading is synchronous, or asynchronous through the AsyncLoad coroutine, which
 * holds the transition until the scene is in. loadingOccuring and a frame counter block
 * overlapping loads, and a static singleton keeps one manager.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


public class StateManager : MonoBehaviour
{
    public bool useAsync;

    public string loadOnStart = string.Empty;

    /// <summary>
    /// The PlayerPrefs key that holds a scene to load once at startup in place of loadOnStart.
    /// </summary>
    public string playerPref = "loadScenePref";

    public bool useTransition = true;

    public string transitionToUse = "default";

    public StateTransition defaultTransition;

    public StateTransition[] transitions;

    private StateParent[] old;

    private string transitionSceneTo = string.Empty;

    private string asyncScene = string.Empty;

    private int loadCounter;

    private float syncProgress;

    private bool loadingOccuring;

    protected static StateManager singleton = null;

    public static StateManager instance
    {
        get
        {
            // The manager is looked up lazily if OnEnable has not set it yet; when the scene has
            // none, an error is logged and null is returned.
            if (singleton == null)
            {
                singleton = (StateManager)FindObjectOfType(typeof(StateManager));
                if (singleton == null)
                {
                    Debug.LogError("No StateManager");
                }
            }

            return singleton;
        }
    }

    public float GetSyncProgress()
    {
        return syncProgress;
    }

    public StateTransition GetUsingTransition()
    {
        // "default" and the default transition's own name both select it, and a name that matches
        // no entry in transitions also falls back to it.
        if (transitionToUse == "default")
        {
            return defaultTransition;
        }

        if (transitionToUse == defaultTransition.transitionName)
        {
            return defaultTransition;
        }

        foreach (StateTransition transition in transitions)
        {
            if (transitionToUse == transition.transitionName)
            {
                return transition;
            }
        }

        return defaultTransition;
    }

    private void Start()
    {
        // Load saved level.
        string newState = PlayerPrefs.GetString(playerPref);
        if (newState != string.Empty)
        {
            loadOnStart = newState;
            // The key is cleared after reading, so the saved scene loads on the next start only.
            PlayerPrefs.SetString(playerPref, string.Empty);
        }

        if (loadOnStart != string.Empty)
        {
            // Startup loads skip the transition.
            LoadNewState(loadOnStart, true);
        }
    }

    public void LoadNewState(string sceneName)
    {
        LoadNewState(sceneName, false);
    }

    public void DisplayTransitionEnter(bool exitAndInform)
    {
        StateTransition transition = GetUsingTransition();
        if (transition == null)
        {
            return;
        }
        transition.DisplayTransitionEnter(exitAndInform);
    }

    public void LoadNewState(string sceneName, bool skipTransition)
    {
        // Can only load one at a time.
        if (loadingOccuring)
        {
            return;
        }

        // Can only load when no transitioning is occuring.
        StateTransition transition = GetUsingTransition();
        // This refuses a load from the transition's enter until its state returns to NA.
        if (transition != null && transition.isTransitioning)
        {
            return;
        }

        loadingOccuring = true;

        // Handle no transition conditions.
        if ((!useTransition) || (transition == null) || skipTransition)
        {
            // These are collected before Transition, which destroys them.
            old = (StateParent[])FindObjectsOfType(typeof(StateParent));
            Transition(sceneName);
            return;
        }

        // Start transition and store old machine.
        DisplayTransitionEnter(true);
        // DisplayTransitionEnter only starts the animation. With the shown transitions, the peak
        // that reads transitionSceneTo and old arrives in a later Update, so setting them
        // afterwards is in time.
        transitionSceneTo = sceneName;
        old = (StateParent[])FindObjectsOfType(typeof(StateParent));
    }

    public void TransitionPeak()
    {
        Transition(transitionSceneTo);
    }

    public void Transition(string scene)
    {
        if (useAsync)
        {
            // In async mode the old objects go before loading starts; in the synchronous branch
            // they are destroyed after the load call.
            foreach (StateParent stateParent in old)
            {
                Destroy(stateParent.gameObject);
            }

            StateTransition asyncTransition = GetUsingTransition();
            if (asyncTransition != null)
            {
                // This holds the transition on screen until AsyncLoad finishes.
                asyncTransition.allowExit = false;
            }

            asyncScene = scene;
            syncProgress = 0f;
            StartCoroutine("AsyncLoad");
            return;
        }

        StateTransition transition = GetUsingTransition();
        if (transition != null)
        {
            transition.allowExit = true;
        }

        Application.LoadLevelAdditive(scene);
        // Restarts the count Update uses to clear loadingOccuring. After this, the third Update
        // (counter 3 > 2) allows the next load.
        loadCounter = 0;
        foreach (StateParent stateParent in old)
        {
            Destroy(stateParent.gameObject);
        }
    }

    public IEnumerator AsyncLoad()
    {
        AsyncOperation async = Application.LoadLevelAdditiveAsync(asyncScene);

        while (!async.isDone)
        {
            syncProgress = async.progress;
            // syncProgress is refreshed for GetSyncProgress on each resume until the operation is
            // done.
            yield return async;
        }

        StateTransition transition = GetUsingTransition();
        if (transition != null)
        {
            transition.allowExit = true;
        }

        loadingOccuring = false;
        asyncScene = string.Empty;
    }

    public void Update()
    {
        loadCounter++;
        // asyncScene is non-empty only during an async load, so the counter cannot clear the flag
        // then; AsyncLoad clears it itself.
        if ((loadCounter > 2) && (asyncScene == string.Empty))
        {
            loadingOccuring = false;
            loadCounter = 0;
        }
    }

    /// <summary>
    /// The singleton, or the first enabled instance, which becomes it, subscribes to every
    /// transition's peak on each enable. Later instances remove only this component.
    /// </summary>
    public void OnEnable()
    {
        if (singleton == null || singleton == this)
        {
            if (defaultTransition != null)
            {
                defaultTransition.transitionPeakedCallback += TransitionPeak;
            }
            foreach (StateTransition transition in transitions)
                transition.transitionPeakedCallback += TransitionPeak;
            singleton = this;
            return;
        }

        if (singleton != this)
        {
            Destroy(this);
        }
    }

    public void OnDisable()
    {
        if ((defaultTransition != null) && (singleton == this))
        {
            defaultTransition.transitionPeakedCallback -= TransitionPeak;
        }
        foreach (StateTransition transition in transitions)
        {
            transition.transitionPeakedCallback -= TransitionPeak;
        }
    }
}
