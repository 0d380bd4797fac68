using UnityEngine;

public class SetTextureAction : BaseAction {
	
	public Renderer targetRenderer;
	public Texture texture;

	public override void DoAction()
	{
		DoSetTexture();
	}
	
	public void DoSetTexture()
	{
		if (targetRenderer != null && texture != null)
		{
			// Accessing material creates a per-renderer instance, so other objects sharing the
			// material are unaffected.
			targetRenderer.material.SetTexture("_MainTex", texture);
		}
	}
}
