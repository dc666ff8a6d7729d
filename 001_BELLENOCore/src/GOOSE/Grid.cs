/*
 * Serializable grid look, stored as plain fields: spacing, opacity and color.
 */
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [System.Serializable]
    public class Grid
    {
        [SerializeField]
        public float Spacing;

        [SerializeField]
        public float Opacity;

        [SerializeField]
        public Color Color;
    }
}
