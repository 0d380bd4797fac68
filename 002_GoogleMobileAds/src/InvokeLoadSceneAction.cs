/*
 * Loads a scene by name after invokeTime seconds, choosing single or additive and sync or async
 * loading. DoLoadSceneAction only schedules one of the private loaders through Invoke. The scene
 * name is read when the delay ends, so a change to scene in between takes effect.
 */
using UnityEngine;


/// <summary>
/// Invokes a load scene or load scene async with a time delay.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Uncategorised/Load Scene")]
public class InvokeLoadSceneAction : BaseAction
{
	public bool additive;
	public bool async;
	public string scene = string.Empty;
	public float invokeTime = 1.0f;

	public override void DoAction ()
	{
		DoLoadSceneAction();
	}

	public void DoLoadSceneAction()
	{
		// An empty scene name schedules nothing.
		if (scene != string.Empty)
		{
			if(additive)
			{
				if(async)
				{
                    // Invoke finds the method by its name, so the private loaders must keep these
                    // exact names.
                    this.Invoke("LoadLevelAdditiveAsync", invokeTime);
                }
                else
				{
                    this.Invoke("LoadLevelAdditive", invokeTime);
                }
            }
			else if(async)
			{
                this.Invoke("LoadLevelAsync", invokeTime);
            }
            else
			{
                this.Invoke("LoadLevel", invokeTime);
            }
        }
	}

	private void LoadLevelAdditiveAsync()
	{
#pragma warning disable CS0618 // Type or member is obsolete
        Application.LoadLevelAdditiveAsync(scene);
#pragma warning restore CS0618 // Type or member is obsolete
    }
	
	private void LoadLevelAdditive()
	{
#pragma warning disable CS0618 // Type or member is obsolete
        Application.LoadLevelAdditive(scene);
#pragma warning restore CS0618 // Type or member is obsolete
    }
	
	private void LoadLevelAsync()
	{
#pragma warning disable CS0618 // Type or member is obsolete
        Application.LoadLevelAsync(scene);
#pragma warning restore CS0618 // Type or member is obsolete
    }
	
	private void LoadLevel()
	{
#pragma warning disable CS0618 // Type or member is obsolete
        Application.LoadLevel(scene);
#pragma warning restore CS0618 // Type or member is obsolete
    }
}
