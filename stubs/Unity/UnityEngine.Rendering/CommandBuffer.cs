// Stand-in for the Unity engine's UnityEngine.Rendering.CommandBuffer, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    /// <summary>Records shader-global settings and applies them, in order, when executed.</summary>
    public class CommandBuffer : IDisposable
    {
        private readonly List<Action> m_Commands = new List<Action>();

        public string name { get; set; }

        public void Clear() => m_Commands.Clear();

        public void SetGlobalFloat(int nameID, float value) => m_Commands.Add(() => Shader.SetGlobalFloat(nameID, value));
        public void SetGlobalFloat(string name, float value) => m_Commands.Add(() => Shader.SetGlobalFloat(name, value));
        public void SetGlobalVector(int nameID, Vector4 value) => m_Commands.Add(() => Shader.SetGlobalVector(nameID, value));
        public void SetGlobalVector(string name, Vector4 value) => m_Commands.Add(() => Shader.SetGlobalVector(name, value));
        public void SetGlobalColor(int nameID, Color value) => m_Commands.Add(() => Shader.SetGlobalColor(nameID, value));
        public void SetGlobalColor(string name, Color value) => m_Commands.Add(() => Shader.SetGlobalColor(name, value));
        public void SetGlobalTexture(int nameID, Texture value) => m_Commands.Add(() => Shader.SetGlobalTexture(nameID, value));
        public void SetGlobalTexture(string name, Texture value) => m_Commands.Add(() => Shader.SetGlobalTexture(name, value));
        /// <summary>
        /// The array is read only at Execute, so later changes to it change what is set. Unity
        /// copies the values when recording.
        /// </summary>
        public void SetGlobalVectorArray(int nameID, Vector4[] values) => m_Commands.Add(() => Shader.SetGlobalVectorArray(nameID, values));

        internal void Execute()
        {
            foreach (Action command in m_Commands.ToArray()) command();
        }

        public void Release() => m_Commands.Clear();

        public void Dispose() => Release();
    }
}
