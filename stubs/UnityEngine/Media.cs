// Stand-in for the Unity engine (UnityEngine), not the engine itself: sound, animation and
// particle effects are not played, only kept as the state the scripts read and the host shows.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>A placeholder clip: just a name.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>Each sound started, with its volume, for the host to show.</summary>
        public static readonly List<string> started = new List<string>();

        float mVolume = 1;
        public AudioClip clip;

        public float volume
        {
            get { return mVolume; }
            set { mVolume = Math.Clamp(value, 0f, 1f); }
        }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Started(clip);
        }

        public void PlayOneShot(AudioClip one)
        {
            Started(one);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        void Started(AudioClip sound)
        {
            started.Add(sound.name + " at " + mVolume.ToString("0.##", CultureInfo.InvariantCulture));
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>The state last played.</summary>
        public string state { get; private set; }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0)
        {
            state = stateName;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
