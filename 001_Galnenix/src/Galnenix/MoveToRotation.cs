/*
 * Extends the serializable MoveTo settings with a MagnitudeDelta value.
 */
using System;

namespace Galnenix
{
    [Serializable]
    public class MoveToRotation : MoveTo
    {
        public float MagnitudeDelta = 0.0f;
    }
}
