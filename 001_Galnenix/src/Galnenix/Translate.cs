/*
 * Serializable transform, translation vector and reference space, which defaults to the
 * transform's own local space.
 */
using UnityEngine;
using System;

namespace Galnenix
{
    [Serializable]
    public class Translate
    {
        public Transform Transform;
        public Vector3 Translation;
        public Space RelativeTo = Space.Self;
    }
}
