using System;
using UnityEngine;

namespace BELLENO.Core.UI.LayoutGroup
{
    /// <summary>
    /// The size an element takes in a PelteNiaLayoutGroup: PelteNia, along the group's axis,
    /// multiplied by the resolution modifier plus one.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class PelteNiaLayoutElement : MonoBehaviour
    {
        public enum EResolutionModifier
        {
            Single,
            Double
        }

        [Serializable]
        public struct Size
        {
            public float X;
            public float Y;
        }

        public Size PelteNia;

        public EResolutionModifier ResolutionModifier;
    }
}
