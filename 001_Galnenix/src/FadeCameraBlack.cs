/*
 * Draws a full-screen black overlay whose alpha moves from fromAlpha to toAlpha over fadeTime
 * seconds. Each trigger creates the texture if needed, clears done and starts the Fade coroutine.
 * Fade updates textureAlpha each frame, and OnGUI draws the texture with that alpha on every GUI
 * pass.
 */
using UnityEngine;
using System.Collections;

using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Fade Camera Color"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Fade Camera Color")]
public class FadeCameraBlack : Performer
{
    [SerializeField]
    private float fromAlpha = 0.0f;
    [SerializeField]
    private float toAlpha = 1.0f;
    [SerializeField]
    private float fadeTime = 1.0f;

    private float textureAlpha = 0.0f;
    private Texture2D texture = null;

    /// <summary>
    /// Once set, OnGUI stops drawing; it is set only when a fade ends fully transparent.
    /// </summary>
    private bool done = false;

    /// <summary>
    /// Alphas are clamped to 0..1 and fadeTime to non-negative once here, so values changed after
    /// Start are not clamped.
    /// </summary>
    public void Start()
    {
        base.Start();

        fromAlpha = fromAlpha.ClampBetween0And1();
        toAlpha = toAlpha.ClampBetween0And1();
        fadeTime = fadeTime.Clamp(0, float.MaxValue);
    }

    protected override TriggerResult OnActivatedByTrigger(object value = null)
    {
        // The texture is made on the first trigger and reused after.
        if (texture == null)
        {
            CreateTexture();
        }
        done = false;
        // A trigger during a running fade starts a second coroutine, and both then write
        // textureAlpha.
        return new TriggerResult(this, StartCoroutine(Fade(fromAlpha, toAlpha, fadeTime)));
    }

    private void CreateTexture()
    {
        texture = new Texture2D(1, 1);
        for (int x = 0; x < 1; x++)
        {
            for (int y = 0; y < 1; y++)
            {
                texture.SetPixel(x, y, Color.black);
            }
        }
        texture.Apply();
    }

    public void OnGUI()
    {
        if (texture != null && !done)
        {
            Color color = GUI.color;
            color.a = textureAlpha;
            GUI.color = color;
            // The alpha of GUI.color tints the draw, so the overlay is as opaque as textureAlpha.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
        }
    }

    private IEnumerator Fade(float from, float to, float time)
    {
        float t = 0.0f;
        // For example, a fadeTime of 2 gives a rate of 0.5, so at 60 fps t grows by about 0.0083
        // per frame and the fade ends after about 120 frames.
        float rate = 1.0f / time;

        while (t < 1.0f)
        {
            t += Time.deltaTime * rate;
            textureAlpha = Math.Lerp(from, to, t);

            yield return null;
        }
        done = to <= 0.0f;
    }
}
