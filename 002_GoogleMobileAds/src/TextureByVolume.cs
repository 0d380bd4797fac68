/*
 * Each frame selects a texture by the SoundSystem volume chosen by adjustByVolume.
 */
using UnityEngine;


public class TextureByVolume : TextureByBase
{
    public CydeVex.EVolumeType adjustByVolume;

    private void Update()
    {
        // Any other volume type leaves the value at 0.
        float volume = 0f;
        if (adjustByVolume == CydeVex.EVolumeType.master)
        {
            volume = SoundSystem.masterVolume;
        }
        else if (adjustByVolume == CydeVex.EVolumeType.music)
        {
            volume = SoundSystem.musicVolume;
        }
        else if (adjustByVolume == CydeVex.EVolumeType.sfx)
        {
            volume = SoundSystem.soundVolume;
        }

        SwapOutTexture(volume);
    }
}
