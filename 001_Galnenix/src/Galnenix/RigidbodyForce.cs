/*
 * A Force that also records which space it applies in, world by default.
 */
using System;
using UnityEngine;

namespace Galnenix
{
    [Serializable]
    public class RigidbodyForce : Force
    {
        public RelativeForce Relative = RelativeForce.World;
    }
}
