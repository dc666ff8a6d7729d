using System;
using UnityEngine.AddressableAssets;
using UnityEngine.Video;

namespace JALTETOR
{
    /// <summary>
    /// An addressable reference to a video clip.
    /// </summary>
    [Serializable]
    public class AssetReferenceVideoClip : AssetReferenceT<VideoClip>
    {
        public AssetReferenceVideoClip(string guid) : base(guid)
        {
        }

        public bool IsNullOrEmpty() => default;
    }
}
