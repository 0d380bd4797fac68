using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Shows one text in the current language of LocalisationSystem on its TextMesh.
/// </summary>
public class LocaliseString : MonoBehaviour
{
    [Serializable]
    public class LocalisedText
    {
        public LocalisationSystem.ELanguage language;
        public string text = string.Empty;
    }

    // Taken from this GameObject when left empty.
    public TextMesh target;

    public List<LocalisedText> texts = new List<LocalisedText>();

    void Start()
    {
        SetupText();
    }

    /// <summary>
    /// Sets the text for the current language, or english without a LocalisationSystem; a language
    /// with no text here shows the first text held.
    /// </summary>
    public void SetupText()
    {
        if (target == null)
        {
            target = GetComponent<TextMesh>();
        }
        if (target == null || texts.Count == 0)
        {
            return;
        }

        LocalisationSystem.ELanguage current = LocalisationSystem.ELanguage.english;
        if (LocalisationSystem.instance != null)
        {
            current = LocalisationSystem.instance.currentLanguage;
        }

        string chosen = texts[0].text;
        foreach (LocalisedText localised in texts)
        {
            if (localised.language == current)
            {
                chosen = localised.text;
                break;
            }
        }
        target.text = chosen;
    }
}
