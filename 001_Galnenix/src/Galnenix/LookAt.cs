/*
 * Inspector-editable look-at setup: which transform turns, what it faces, and the up direction.
 */
using System;
using UnityEngine;

namespace Galnenix
{
    [Serializable]
    public class LookAt
    {
        public Transform Transform;
        public Transform TransformToLookAt;
        public Vector3 WorldUp = new Vector3(0f, 1f, 0f);
    }
}
