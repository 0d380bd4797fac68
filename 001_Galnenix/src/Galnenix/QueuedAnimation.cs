/*
 * Serializable settings for queuing an animation: clip name, wrap mode, queue mode and play mode.
 */
using System;
using UnityEngine;

namespace Galnenix
{
    [Serializable]
    public class QueuedAnimation
    {
        public string Name;
        public WrapMode WrapMode;
        public QueueMode QueueMode;
        public PlayMode PlayMode;
    }
}
