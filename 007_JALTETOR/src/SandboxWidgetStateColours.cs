/*
 * Serializable set of six colours, holding an active and an inactive colour for each of header,
 * widget and text.
 */
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public struct SandboxWidgetStateColours
{
    public Color HeaderActiveColour;
    public Color HeaderInactiveColour;
    public Color WidgetActiveColour;
    public Color WidgetInactiveColour;
    public Color TextActiveColour;
    public Color TextInactiveColour;
}
