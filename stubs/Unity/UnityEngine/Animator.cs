// Stand-in for the Unity engine's UnityEngine.Animator, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds an animator's parameters and the state each layer was last told to play; plays no animation.
    /// Triggers stay set until ResetTrigger or the next Update consumes them. With no controller to say
    /// where a parameter leads, a trigger, or a bool set true, enters the state of its name at once.
    /// </summary>
    public class Animator : Behaviour
    {
        /// <summary>
        /// Parameters live in per-type dictionaries keyed by the hash StringToHash makes, and each
        /// layer's current state lives in m_States, which Play writes and Update advances.
        /// </summary>
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        private readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        private readonly HashSet<int> m_Triggers = new HashSet<int>();
        private readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public Avatar avatar { get; set; }
        /// <summary>
        /// Fixed at one layer here, while Unity counts the layers of the controller.
        /// </summary>
        public int layerCount => 1;
        public AnimatorControllerParameter[] parameters => runtimeAnimatorController != null ? runtimeAnimatorController.m_Parameters : new AnimatorControllerParameter[0];

        public static int StringToHash(string name)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in name ?? string.Empty)
                {
                    hash ^= c;
                    hash *= 16777619;
                }
                return (int)hash;
            }
        }

        public void SetFloat(string name, float value) => SetFloat(StringToHash(name), value);
        public void SetFloat(int id, float value) => m_Floats[id] = value;
        /// <summary>
        /// The damp time is ignored here and the value is set at once, while Unity moves it toward
        /// the target over time.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => SetFloat(name, value);
        public void SetFloat(int id, float value, float dampTime, float deltaTime) => SetFloat(id, value);
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => m_Floats.TryGetValue(id, out float v) ? v : 0f;
        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);
        public void SetInteger(int id, int value) => m_Ints[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => m_Ints.TryGetValue(id, out int v) ? v : 0;
        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value)
        {
            m_Bools[id] = value;
            if (value) Play(id);
        }
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => m_Bools.TryGetValue(id, out bool v) && v;
        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id)
        {
            m_Triggers.Add(id);
            Play(id);
        }
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => m_Triggers.Remove(id);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => m_States.TryGetValue(layerIndex, out AnimatorStateInfo s) ? s : new AnimatorStateInfo { m_Speed = 1f };
        /// <summary>
        /// True here only for the state the layer is playing now, while Unity answers for any state
        /// the controller has.
        /// </summary>
        public bool HasState(int layerIndex, int stateID) => m_States.TryGetValue(layerIndex, out AnimatorStateInfo s) && (s.m_FullPath == stateID || s.m_ShortName == stateID);

        public void Play(string stateName) => Play(StringToHash(stateName), -1, 0f);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, 0f);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash) => Play(stateNameHash, -1, 0f);
        public void Play(int stateNameHash, int layer) => Play(stateNameHash, layer, 0f);

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            int index = layer < 0 ? 0 : layer;
            m_States[index] = new AnimatorStateInfo { m_FullPath = stateNameHash, m_ShortName = stateNameHash, m_NormalizedTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime, m_Speed = speed };
        }

        /// <summary>No avatar mapping here: the bone is the first transform under this one named after it.</summary>
        public Transform GetBoneTransform(HumanBodyBones humanBoneId)
        {
            string boneName = humanBoneId.ToString();
            foreach (Transform t in GetComponentsInChildren<Transform>(true))
            {
                if (t.name == boneName)
                    return t;
            }
            return null;
        }

        /// <summary>Moves the played states on by deltaTime and uses up the set triggers.</summary>
        public void Update(float deltaTime)
        {
            foreach (int layer in new List<int>(m_States.Keys))
            {
                AnimatorStateInfo s = m_States[layer];
                float length = s.m_Length > 0f ? s.m_Length : 1f;
                s.m_NormalizedTime += deltaTime * speed / length;
                m_States[layer] = s;
            }
            m_Triggers.Clear();
        }
    }
}
