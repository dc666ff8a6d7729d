using System;

namespace JALTETOR
{
    /// <summary>
    /// Animation clips that replace others, each entry naming the clip it overrides.
    /// </summary>
    [Serializable]
    public class AnimClipOverrideList
    {
    }
}
