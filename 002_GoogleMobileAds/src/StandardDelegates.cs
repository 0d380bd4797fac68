using UnityEngine;

/// <summary>
/// Shared delegate signatures used for callbacks such as the game-over screen closure.
/// </summary>
public class StandardDelegates
{
	public delegate void BoolDelegate(bool b);
	public delegate void VoidDelegate();
	public delegate void StringDelegate(string s);
	public delegate void BlankDelegate();
	public delegate void TextureDelegate(Texture t);
	public delegate void Vector2Delegate(Vector2 v);

}
