/*
 * Serializable animation name with a play mode, which defaults to stopping all other animations.
 */
using System;
using UnityEngine;

namespace Galnenix
{
    [Serializable]
    public class PlayableAnimation
    {
        public string Name;
        public PlayMode Mode = PlayMode.StopAll;
    }
}
