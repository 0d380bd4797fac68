// Stand-in for the engine's legacy Animation: a table of named states over clips that play, queue, blend and stop over time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public partial class AnimationClip : Object
    {
        private float clipLength;
        public float frameRate = 60f;

        // A clip of that name lasting length seconds, for a host to add to an Animation.
        public AnimationClip(string name, float length)
        {
            this.name = name;
            clipLength = length;
        }

        public float length
        {
            get { return clipLength; }
        }
    }

    public partial class AnimationState
    {
        public AnimationClip clip;
        public string name;
        public bool enabled;
        public float weight;
        public float speed = 1f;
        public float time;
        public int layer;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
        }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }

        internal AnimationState Copy()
        {
            return (AnimationState)MemberwiseClone();
        }
    }

    public partial class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        public bool animatePhysics;
        // The box the animated object stays within, in local space.
        public Bounds localBounds;

        private List<AnimationState> states = new List<AnimationState>();
        private List<string> queue = new List<string>();

        // The state of that name, or null.
        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState state in states)
                {
                    if (state.name == name)
                    {
                        return state;
                    }
                }
                return null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState state in states)
                {
                    if (state.enabled)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<AnimationState>(states).GetEnumerator();
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null)
            {
                return;
            }
            RemoveClip(newName);
            states.Add(new AnimationState(clip, newName));
        }

        // Adds the frames first to last of the clip (at its frame rate) as a new clip, one frame longer with a loop frame.
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame)
        {
            if (clip == null)
            {
                return;
            }
            float rate = clip.frameRate > 0f ? clip.frameRate : 60f;
            int frames = System.Math.Max(0, lastFrame - firstFrame) + (addLoopFrame ? 1 : 0);
            float length = System.Math.Min(frames / rate, clip.length);
            AnimationClip part = new AnimationClip(newName, length);
            part.frameRate = clip.frameRate;
            AddClip(part, newName);
        }

        public void RemoveClip(string clipName)
        {
            states.RemoveAll(s => s.name == clipName);
            queue.RemoveAll(n => n == clipName);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = this[name];
            return state != null ? state.clip : null;
        }

        // Plays the default clip.
        public bool Play()
        {
            return Play(PlayMode.StopSameLayer);
        }

        public bool Play(PlayMode mode)
        {
            if (clip == null)
            {
                return false;
            }
            AnimationState state = DefaultState();
            return Play(state.name, mode);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        // Starts the state from its current time (a stopped state is at 0) and stops the others of its layer, or all.
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState other in states)
            {
                if (other != state && other.enabled && (mode == PlayMode.StopAll || other.layer == state.layer))
                {
                    StopState(other);
                }
            }
            state.enabled = true;
            state.weight = 1f;
            return true;
        }

        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            Play(animation, mode);
        }

        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers)
        {
            return PlayQueued(animation, queue);
        }

        // Plays the state once every playing one has stopped, or at once with PlayNow or when nothing plays.
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                return null;
            }
            if (queue == QueueMode.PlayNow || !isPlaying)
            {
                Play(animation);
            }
            else
            {
                this.queue.Add(animation);
            }
            return state;
        }

        // Plays the state at that weight beside the others; a weight of 0 stops it.
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                return;
            }
            if (targetWeight <= 0f)
            {
                StopState(state);
                return;
            }
            state.enabled = true;
            state.weight = targetWeight;
        }

        // Stops every state and rewinds them; the queue is dropped.
        public void Stop()
        {
            foreach (AnimationState state in states)
            {
                StopState(state);
            }
            queue.Clear();
        }

        public void Stop(string name)
        {
            AnimationState state = this[name];
            if (state != null)
            {
                StopState(state);
            }
        }

        // Puts the playing states of the layer at the normalized time of the first of them.
        public void SyncLayer(int layer)
        {
            AnimationState leader = null;
            foreach (AnimationState state in states)
            {
                if (state.layer != layer || !state.enabled)
                {
                    continue;
                }
                if (leader == null)
                {
                    leader = state;
                }
                else
                {
                    state.normalizedTime = leader.normalizedTime;
                }
            }
        }

        private AnimationState DefaultState()
        {
            foreach (AnimationState state in states)
            {
                if (state.clip == clip)
                {
                    return state;
                }
            }
            AnimationState added = new AnimationState(clip, clip.name);
            states.Add(added);
            return added;
        }

        private static void StopState(AnimationState state)
        {
            state.enabled = false;
            state.weight = 0f;
            state.time = 0f;
        }

        // Plays the default clip when the component wakes with playAutomatically set.
        internal override void EngineAwake()
        {
            if (playAutomatically && clip != null && !isPlaying)
            {
                Play();
            }
        }

        // Advances the playing states; a state that runs past its clip stops, then the queue moves on.
        internal override void EngineUpdate(float dt)
        {
            foreach (AnimationState state in states)
            {
                if (!state.enabled)
                {
                    continue;
                }
                state.time += dt * state.speed;
                if (state.speed >= 0f ? state.time >= state.length : state.time <= 0f)
                {
                    StopState(state);
                }
            }
            while (queue.Count > 0 && !isPlaying)
            {
                string next = queue[0];
                queue.RemoveAt(0);
                Play(next);
            }
        }

        internal override void EngineCloned()
        {
            List<AnimationState> copies = new List<AnimationState>();
            foreach (AnimationState state in states)
            {
                copies.Add(state.Copy());
            }
            states = copies;
            queue = new List<string>(queue);
        }
    }
}
