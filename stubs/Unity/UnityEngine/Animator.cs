// Stand-in for the Unity engine's UnityEngine.Animator, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds an animator's parameters and the state each layer was last told to play; plays no animation.
    /// Triggers stay set until ResetTrigger or the next Update consumes them.
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        private readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        private readonly HashSet<int> m_Triggers = new HashSet<int>();
        private readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();
        private readonly Dictionary<int, float> m_LayerWeights = new Dictionary<int, float>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public bool keepAnimatorStateOnDisable { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get => keepAnimatorStateOnDisable; set => keepAnimatorStateOnDisable = value; }
        public bool writeDefaultValuesOnDisable { get; set; }
        public bool fireEvents { get; set; } = true;
        public bool logWarnings { get; set; } = true;
        public AnimatorUpdateMode updateMode { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public Avatar avatar { get; set; }
        public bool isInitialized => runtimeAnimatorController != null;
        public bool hasBoundPlayables => runtimeAnimatorController != null;
        public int layerCount => 1;
        public AnimatorControllerParameter[] parameters => runtimeAnimatorController != null ? runtimeAnimatorController.m_Parameters : new AnimatorControllerParameter[0];
        public int parameterCount => parameters.Length;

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
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => SetFloat(name, value);
        public void SetFloat(int id, float value, float dampTime, float deltaTime) => SetFloat(id, value);
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => m_Floats.TryGetValue(id, out float v) ? v : 0f;
        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);
        public void SetInteger(int id, int value) => m_Ints[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => m_Ints.TryGetValue(id, out int v) ? v : 0;
        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value) => m_Bools[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => m_Bools.TryGetValue(id, out bool v) && v;
        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id) => m_Triggers.Add(id);
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => m_Triggers.Remove(id);
        public bool IsParameterControlledByCurve(string name) => false;
        public bool IsParameterControlledByCurve(int id) => false;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => m_States.TryGetValue(layerIndex, out AnimatorStateInfo s) ? s : new AnimatorStateInfo { m_Speed = 1f };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
        public bool IsInTransition(int layerIndex) => false;
        public bool HasState(int layerIndex, int stateID) => m_States.TryGetValue(layerIndex, out AnimatorStateInfo s) && (s.m_FullPath == stateID || s.m_ShortName == stateID);
        public float GetLayerWeight(int layerIndex) => m_LayerWeights.TryGetValue(layerIndex, out float w) ? w : layerIndex == 0 ? 1f : 0f;
        public void SetLayerWeight(int layerIndex, float weight) => m_LayerWeights[layerIndex] = weight;
        public int GetLayerIndex(string layerName) => layerName == "Base Layer" ? 0 : -1;
        public string GetLayerName(int layerIndex) => layerIndex == 0 ? "Base Layer" : null;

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

        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = 0f) => Play(stateName, layer, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => Play(stateName, layer);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) => Play(stateName, layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration) => Play(stateHashName);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer) => Play(stateHashName, layer);
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) => Play(stateName);
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration) => Play(stateHashName);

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

        public void Rebind()
        {
            m_Floats.Clear();
            m_Ints.Clear();
            m_Bools.Clear();
            m_Triggers.Clear();
            m_States.Clear();
        }

        public void WriteDefaultValues()
        {
        }

        public Transform GetBoneTransform(HumanBodyBones humanBoneId) => null;

        public T GetBehaviour<T>() where T : StateMachineBehaviour => null;

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => new T[0];
    }
}
