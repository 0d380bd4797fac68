using System;

namespace Galnenix
{
    /// <summary>
    /// Serializable base of the move settings; MoveToRotation adds its values to it.
    /// </summary>
    [Serializable]
    public class MoveTo
    {
    }
}
