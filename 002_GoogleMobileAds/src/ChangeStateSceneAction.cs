/*
 * An action that asks the StateManager to load the named scene through its usual transition; an
 * empty name or a missing manager does nothing.
 */
using UnityEngine;



// Changes Application level.
[AddComponentMenu("Unity Boost/Actions/Change State Scene")]
public class ChangeStateSceneAction : BaseAction
{
    public string scene = string.Empty;

    public override void DoAction()
    {
        DoChangeStateAction();
    }

    public void DoChangeStateAction()
    {
        if (scene != string.Empty && StateManager.instance != null)
        {
            StateManager.instance.LoadNewState(scene);
        }
    }
}
