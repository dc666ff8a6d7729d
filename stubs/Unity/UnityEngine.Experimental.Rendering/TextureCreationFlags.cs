// Stand-in for the Unity engine's UnityEngine.Experimental.Rendering.TextureCreationFlags, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Experimental.Rendering
{
    [Flags]
    public enum TextureCreationFlags
    {
        None = 0,
        MipChain = 1
    }
}
