using UnityEngine;

/// <summary>
/// Holds the language the game's texts are shown in.
/// </summary>
public class LocalisationSystem : MonoBehaviour
{
    public enum ELanguage
    {
        english = 0,
        french
    }

    [SerializeField]
    private ELanguage language = ELanguage.english;

    protected static LocalisationSystem singleton = null;

    /// <summary>
    /// The scene's LocalisationSystem, found on first use; null when the scene has none.
    /// </summary>
    public static LocalisationSystem instance
    {
        get
        {
            if (singleton == null)
            {
                singleton = FindObjectOfType(typeof(LocalisationSystem)) as LocalisationSystem;
            }
            return singleton;
        }
    }

    public ELanguage currentLanguage
    {
        get
        {
            return language;
        }
        set
        {
            language = value;
        }
    }
}
