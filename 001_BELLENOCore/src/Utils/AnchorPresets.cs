/*
 * Two enums name preset anchor and pivot placements for UI rectangles.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Members take implicit values from zero in declaration order, so inserting or reordering
    /// members renumbers every member after it.
    /// </summary>
    public enum AnchorPresets
    {
        TopLeft,
        TopCenter,
        TopRight,

        MiddleLeft,
        MiddleCenter,
        MiddleRight,

        BottomLeft,
        BottonCenter,
        BottomRight,
        BottomStretch,

        VertStretchLeft,
        VertStretchRight,
        VertStretchCenter,

        HorStretchTop,
        HorStretchMiddle,
        HorStretchBottom,

        StretchAll
    }

    /// <summary>
    /// Only nine single-point entries are listed here, with no stretch entries.
    /// </summary>
    public enum PivotPresets
    {
        TopLeft,
        TopCenter,
        TopRight,

        MiddleLeft,
        MiddleCenter,
        MiddleRight,

        BottomLeft,
        BottomCenter,
        BottomRight,
    }
}
