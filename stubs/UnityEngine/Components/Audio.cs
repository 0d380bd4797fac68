// Stand-in for the engine's audio: clips with a length, and sources that play, pause, stop and advance their time each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic = 0
    }

    public enum AudioVelocityUpdateMode
    {
        Auto = 0,
        Fixed = 1
    }

    public partial class AudioClip : Object
    {
        private float clipLength;
        private int clipFrequency = 44100;

        // A clip of that name lasting length seconds, for a host to hand to sources.
        public AudioClip(string name, float length)
        {
            this.name = name;
            clipLength = length;
        }

        public float length
        {
            get { return clipLength; }
        }

        public int frequency
        {
            get { return clipFrequency; }
        }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public bool bypassEffects;
        public float minDistance = 1f;
        public float maxDistance = 500f;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
        public AudioVelocityUpdateMode velocityUpdateMode = AudioVelocityUpdateMode.Auto;

        // One-shots started by PlayOneShot, for a host or a test to read.
        public List<AudioClip> playedOneShots = new List<AudioClip>();

        private float volumeValue = 1f;
        private float pitchValue = 1f;
        private int priorityValue = 128;
        private float spreadValue;
        private float panStereoValue;
        private float spatialBlendValue;
        private float dopplerLevelValue = 1f;
        private float timeValue;
        private bool playing;
        private float delayLeft;
        private List<float> oneShotsLeft = new List<float>();

        public float volume
        {
            get { return volumeValue; }
            set { volumeValue = Mathf.Clamp01(value); }
        }

        public float pitch
        {
            get { return pitchValue; }
            set { pitchValue = Mathf.Clamp(value, -3f, 3f); }
        }

        // 0 is the highest priority and 256 the lowest.
        public int priority
        {
            get { return priorityValue; }
            set { priorityValue = value < 0 ? 0 : (value > 256 ? 256 : value); }
        }

        // Degrees, 0 to 360.
        public float spread
        {
            get { return spreadValue; }
            set { spreadValue = Mathf.Clamp(value, 0f, 360f); }
        }

        public float panStereo
        {
            get { return panStereoValue; }
            set { panStereoValue = Mathf.Clamp(value, -1f, 1f); }
        }

        public float spatialBlend
        {
            get { return spatialBlendValue; }
            set { spatialBlendValue = Mathf.Clamp01(value); }
        }

        public float dopplerLevel
        {
            get { return dopplerLevelValue; }
            set { dopplerLevelValue = Mathf.Clamp(value, 0f, 5f); }
        }

        // The playback position in seconds, within the clip.
        public float time
        {
            get { return timeValue; }
            set { timeValue = Mathf.Clamp(value, 0f, clip != null ? clip.length : 0f); }
        }

        public int timeSamples
        {
            set { time = clip != null && clip.frequency > 0 ? (float)value / clip.frequency : 0f; }
        }

        public bool isPlaying
        {
            get { return playing || oneShotsLeft.Count > 0; }
        }

        // Starts the clip: from the start when it was playing, else from the current time (so it resumes after Pause).
        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            if (playing)
            {
                timeValue = 0f;
            }
            playing = true;
            delayLeft = 0f;
        }

        // Starts after a delay given in samples at 44.1 kHz.
        public void Play(ulong delay)
        {
            Play();
            delayLeft = delay / 44100f;
        }

        // Stops where it is; Play goes on from there.
        public void Pause()
        {
            playing = false;
        }

        // Stops the clip and the one-shots, and rewinds.
        public void Stop()
        {
            playing = false;
            timeValue = 0f;
            delayLeft = 0f;
            oneShotsLeft.Clear();
        }

        // Plays the clip over the source's own for its length, without changing the source's clip.
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
            {
                return;
            }
            playedOneShots.Add(clip);
            oneShotsLeft.Add(clip.length);
        }

        // Plays the clip when the source wakes with playOnAwake set.
        internal override void EngineAwake()
        {
            if (playOnAwake && clip != null && !playing)
            {
                Play();
            }
        }

        // Runs the one-shots down and advances the time (after any delay) by the pitch; at the clip's end it loops or stops.
        internal override void EngineUpdate(float dt)
        {
            for (int i = oneShotsLeft.Count - 1; i >= 0; i--)
            {
                oneShotsLeft[i] -= dt;
                if (oneShotsLeft[i] <= 0f)
                {
                    oneShotsLeft.RemoveAt(i);
                }
            }
            if (!playing)
            {
                return;
            }
            if (clip == null)
            {
                playing = false;
                return;
            }
            if (delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f)
                {
                    return;
                }
                dt = -delayLeft;
                delayLeft = 0f;
            }
            timeValue += dt * System.Math.Abs(pitchValue);
            if (timeValue >= clip.length)
            {
                if (loop && clip.length > 0f)
                {
                    timeValue %= clip.length;
                }
                else
                {
                    playing = false;
                    timeValue = 0f;
                }
            }
        }

        internal override void EngineCloned()
        {
            playedOneShots = new List<AudioClip>();
            oneShotsLeft = new List<float>();
        }
    }
}
