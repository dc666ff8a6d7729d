/*
 * Serializable border look, made of a color and an integer thickness.
 */
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [System.Serializable]
    public class BorderSettings
    {
        [SerializeField]
        public Color Color;

        [SerializeField]
        public int Thickness;
    }
}
