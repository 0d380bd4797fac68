using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Renders the target camera with shader.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Render Camera With Shader")]
	[GalnenixLogicMenu("Performer/Behaviour/Camera/Render Camera With Shader")]
	public class RenderCameraWithShader : AbstractCameraEntity
    {
		/// <summary>
		/// The tag to replace with.
		/// </summary>
		public string ReplacementTag;

		/// <summary>
		/// The shader to render with.
		/// </summary>
		public Shader Shader;

		protected override TriggerResult Trigger(Camera camera)
        {
            if (camera)
            {
                // Renders one frame immediately with the replacement shader; ReplacementTag
                // selects which subshaders are swapped.
                camera.RenderWithShader(Shader, ReplacementTag);
                return new TriggerResult(this, 0.0f, true);
            }

            return new TriggerResult(this, 0.0f, false);
        }
	}
}
