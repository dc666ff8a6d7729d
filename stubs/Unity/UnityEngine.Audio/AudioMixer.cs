// Stand-in for the Unity engine's UnityEngine.Audio.AudioMixer, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    /// <summary>A mixer's groups, snapshots and exposed values, held by name.</summary>
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> m_Values = new Dictionary<string, float>();
        internal readonly List<AudioMixerGroup> m_Groups = new List<AudioMixerGroup>();
        internal readonly List<AudioMixerSnapshot> m_Snapshots = new List<AudioMixerSnapshot>();

        public bool SetFloat(string name, float value)
        {
            m_Values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => m_Values.TryGetValue(name, out value);

        public AudioMixerSnapshot FindSnapshot(string name) => m_Snapshots.Find(s => s.name == name);

        internal AudioMixerSnapshot CurrentSnapshot { get; set; }
    }
}
