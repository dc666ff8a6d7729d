/*
 * Serializable node element look, made of an integer height and a background color.
 */
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [System.Serializable]

    public class NodeElementSettings
    {
        [SerializeField]
        public int Height;

        [SerializeField]
        public Color BackgroundColor;
    }
}
