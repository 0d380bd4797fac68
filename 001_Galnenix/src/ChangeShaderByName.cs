/*
 * Swaps a target material's shader for one looked up by name. It reports failure when there is no
 * material, the name is empty, or no shader by that name is found.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Renderer/Material/Variables/Change Shader By Name")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Renderer/Material/Variables/Change Shader By Name")]
public class ChangeShaderByName : AbstractMaterialEntity
{
    public string ShaderName;

    protected override TriggerResult Trigger(Material material)
    {
        if ((material != null) && !string.IsNullOrEmpty(ShaderName))
        {
            return FindShader(material);
        }
        return new TriggerResult(this, 0f, false);
    }

    private TriggerResult FindShader(Material material)
    {
        // Shader.Find returns null for unknown names, which is why the result is checked before
        // assigning.
        Shader shader = Shader.Find(ShaderName);

        if (shader != null)
        {
            material.shader = shader;
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }
}
