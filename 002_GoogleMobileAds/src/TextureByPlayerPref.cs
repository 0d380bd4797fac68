/*
 * Each frame selects a texture by the integer stored under prefString, which reads as 0 when the
 * key is absent.
 */
using UnityEngine;


public class TextureByPlayerPref : TextureByBase
{
    public string prefString = string.Empty;

    private void Update()
    {
        int valueInt = PlayerPrefs.GetInt(prefString);
        SwapOutTexture(valueInt);
    }
}
