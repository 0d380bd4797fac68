/*
 * Maps a toggle mode and the current boolean to the new boolean.
 */
namespace Galnenix
{
    public static class ToggleUtility
    {
        public static bool GetToggle(ToggleType toggle, bool current)
        {
            switch (toggle)
            {
                case ToggleType.Off:
                    return false;
                case ToggleType.On:
                    return true;
                case ToggleType.Toggle:
                    return !current;
                // Any mode not listed above gives false, the same as Off.
                default:
                    return false;
            }
        }
    }
}
