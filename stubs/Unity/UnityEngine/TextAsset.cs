// Stand-in for the Unity engine's UnityEngine.TextAsset, not the real one: only the members this project calls.
using System;
using System.Text;

namespace UnityEngine
{
    /// <summary>A text or binary asset's contents.</summary>
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset() : this(string.Empty)
        {
        }

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        public string text => Encoding.UTF8.GetString(m_Bytes);
        public byte[] bytes => (byte[])m_Bytes.Clone();

        public override string ToString() => text;
    }
}
