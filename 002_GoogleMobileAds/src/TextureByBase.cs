/*
 * Picks a texture by a number. SwapOutTexture applies the first RegionTexture whose range holds
 * the value to targetToChange and passes it to onTextureSelected; subclasses supply the value each
 * frame.
 */
using System;

using UnityEngine;



public class TextureByBase : MonoBehaviour
{
    [Serializable]
    public class RegionTexture
    {
        public Texture textureToDisplay;

        public Vector2 range = Vector2.zero;
    }

    public RegionTexture[] textures;

    public StandardDelegates.TextureDelegate onTextureSelected;

    public Renderer targetToChange;

    public virtual void SwapOutTexture(float v)
    {
        foreach (RegionTexture texture in textures)
        {
            if (Mathfx.IsWithinRange(v, texture.range.x, texture.range.y))
            {
                // A null texture skips the entry so a later one can still match; with no match
                // nothing changes.
                if (texture.textureToDisplay == null)
                    continue;

                if (targetToChange != null)
                {
                    targetToChange.material.mainTexture = texture.textureToDisplay;
                }

                if (onTextureSelected != null)
                {
                    onTextureSelected(texture.textureToDisplay);
                }

                return;
            }
        }

        return;
    }
}
