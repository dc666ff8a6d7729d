// Stand-in for the Unity engine's UnityEngine.GUIStyleState, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Serializable]
    public sealed class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;
    }
}
