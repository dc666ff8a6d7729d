// Stand-in for the Unity engine's UnityEngine.GradientColorKey, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }
}
