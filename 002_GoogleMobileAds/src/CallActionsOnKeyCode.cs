/*
 * Checks a key each frame and calls the actions on press, release or hold, chosen by state.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On KeyCode")]
public class CallActionsOnKeyCode : BaseCallActions 
{
	public enum EKeyState
	{
		down,
		up,
		held,
	}

	public EKeyState state;
	public KeyCode key = KeyCode.Escape;

	public void Update()
	{
		if(state == EKeyState.down)
		{
			if(Input.GetKeyDown(key))
			{
				Call();
			}
		}
		else if(state == EKeyState.up)
		{
			if(Input.GetKeyUp(key))
			{
				Call();
			}
		}
		else
		{
			// Held mode calls on every frame the key is down, so without doOnce it fires
			// repeatedly.
			if(Input.GetKey(key))
			{
				Call();
			}
		}
	}
}
