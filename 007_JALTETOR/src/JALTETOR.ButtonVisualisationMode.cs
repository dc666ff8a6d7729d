/*
 * A Unity component whose only content is one AttributeVisualisationMode value, stored on its
 * GameObject for other code to read.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001B84")]
public class ButtonVisualisationMode : MonoBehaviour
{
    [Token(Token = "0x4007D6F")]
    [FieldOffset(Offset = "0x18")]
    public EnvironmentAttributeVisualisation.AttributeVisualisationMode Mode;
}
