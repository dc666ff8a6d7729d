// Stand-in for the Unity engine's UnityEngine.MaterialPropertyBlock, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Per-renderer shader values, held by property id.</summary>
    public sealed class MaterialPropertyBlock
    {
        private readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public bool isEmpty => m_Values.Count == 0;

        public void Clear() => m_Values.Clear();

        private T Get<T>(int id, T fallback) => m_Values.TryGetValue(id, out object v) && v is T t ? t : fallback;

        public void SetFloat(string name, float value) => m_Values[Shader.PropertyToID(name)] = value;
        public void SetFloat(int nameID, float value) => m_Values[nameID] = value;
        public float GetFloat(string name) => Get(Shader.PropertyToID(name), 0f);
        public float GetFloat(int nameID) => Get(nameID, 0f);
        public void SetInt(string name, int value) => m_Values[Shader.PropertyToID(name)] = (float)value;
        public void SetInt(int nameID, int value) => m_Values[nameID] = (float)value;
        public int GetInt(int nameID) => (int)Get(nameID, 0f);
        public void SetColor(string name, Color value) => m_Values[Shader.PropertyToID(name)] = value;
        public void SetColor(int nameID, Color value) => m_Values[nameID] = value;
        public Color GetColor(int nameID) => Get(nameID, Color.clear);
        public void SetVector(string name, Vector4 value) => m_Values[Shader.PropertyToID(name)] = value;
        public void SetVector(int nameID, Vector4 value) => m_Values[nameID] = value;
        public void SetTexture(string name, Texture value) => m_Values[Shader.PropertyToID(name)] = value;
        public void SetTexture(int nameID, Texture value) => m_Values[nameID] = value;
        public Texture GetTexture(int nameID) => Get<Texture>(nameID, null);
        public bool HasProperty(int nameID) => m_Values.ContainsKey(nameID);

        /// <summary>Adds the other block's values to this one; its values win where both set one.</summary>
        public void AppendBlock(MaterialPropertyBlock other)
        {
            foreach (KeyValuePair<int, object> pair in other.m_Values) m_Values[pair.Key] = pair.Value;
        }

        /// <summary>Replaces this block's values with the other block's.</summary>
        public void Copy(MaterialPropertyBlock other) => other.CopyTo(this);

        internal void CopyTo(MaterialPropertyBlock other)
        {
            other.m_Values.Clear();
            foreach (KeyValuePair<int, object> pair in m_Values) other.m_Values[pair.Key] = pair.Value;
        }
    }
}
