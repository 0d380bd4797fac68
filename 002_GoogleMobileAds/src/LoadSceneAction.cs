/*
 * Loads the named scene at once, additively or as a replacement and synchronously or
 * asynchronously, as the two flags select; an empty name does nothing.
 */
using UnityEngine;


/// <summary>
/// Invokes loading of a scene.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Uncategorised/Load Scene")]
public class LoadSceneAction : BaseAction
{
	public bool additive;
	public bool async;
	public string scene = string.Empty;

	public override void DoAction ()
	{
		DoLoadSceneAction();
	}

	public void DoLoadSceneAction()
	{
		if (scene != string.Empty)
		{
			// Additive loading keeps the current scene alongside the new one; otherwise the
			// current scene is replaced.
			if(additive)
			{
				// The async variants start loading in the background and return without waiting.
				if(async)
				{
#pragma warning disable CS0618 // Type or member is obsolete
                    Application.LoadLevelAdditiveAsync(scene);
#pragma warning restore CS0618 // Type or member is obsolete
                }
                else
				{
#pragma warning disable CS0618 // Type or member is obsolete
                    Application.LoadLevelAdditive(scene);
#pragma warning restore CS0618 // Type or member is obsolete
                }
            }
			else if(async)
			{
#pragma warning disable CS0618 // Type or member is obsolete
                Application.LoadLevelAsync(scene);
#pragma warning restore CS0618 // Type or member is obsolete
            }
            else
			{
#pragma warning disable CS0618 // Type or member is obsolete
                Application.LoadLevel(scene);
#pragma warning restore CS0618 // Type or member is obsolete
            }
		}
	}
}
