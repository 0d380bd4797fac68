/*
 * Keeps a renderer's main texture in step with SoundSystem.mute: it is set when the component is
 * enabled, then checked every frame and changed only when the mute state differs from the cached
 * flag.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Sound/Texture on Muted")]
public class TextureOnMuted : MonoBehaviour
{
	public Renderer targetRenderer;
	public Texture mutedTexture;
	public Texture notMutedTexture;
	
	bool muted = true;
	
	public TextureOnMuted()
	{
	}
	
	public void OnEnable()
	{
		// With any reference unassigned, no texture is set, and Update stays idle without logging
		// again.
		if (!targetRenderer || !mutedTexture || !notMutedTexture)
		{
			Debug.LogError("not setup right : "+name);
			return;
		}
		if (SoundSystem.mute)
		{
			targetRenderer.material.mainTexture = mutedTexture;
			muted = true;
		}
		else
		{
			targetRenderer.material.mainTexture = notMutedTexture;
			muted = false;
		}
	}
	
	void Update ()
	{
		if (!targetRenderer || !mutedTexture || !notMutedTexture)
		{
			return;
		}
		if (SoundSystem.mute && !muted)
		{
			targetRenderer.material.mainTexture = mutedTexture;
			muted = true;
		}
		else if (muted && !SoundSystem.mute)
		{
			targetRenderer.material.mainTexture = notMutedTexture;
			muted = false;
		}
	}
}
