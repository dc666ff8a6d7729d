// Stand-in for the Unity engine's UnityEngine.GradientAlphaKey, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }
}
