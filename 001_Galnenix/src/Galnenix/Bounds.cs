/*
 * Serializable box description for the inspector, with center, extents, max, min and size stored
 * as separate fields.
 */
using System;
using UnityEngine;

namespace Galnenix
{
    [Serializable]
    public class Bounds
    {
        public Vector3 Center;
        public Vector3 Extents;
        public Vector3 Max;
        public Vector3 Min;
        public Vector3 Size;
    }
}
