/*
 * Pairs a UIButton with a TMP_Text in one Serializable struct, so the two are stored and assigned
 * together as a single value.
 */
using System;
using Il2CppDummyDll;
using TMPro;
using BELLENO.Core.UI;

namespace JALTETOR;

[Serializable]
[Token(Token = "0x2001BD7")]
public struct ButtonTextPair
{
    [Token(Token = "0x40082E9")]
    [FieldOffset(Offset = "0x0")]
    public UIButton Button;

    [Token(Token = "0x40082EA")]
    [FieldOffset(Offset = "0x8")]
    public TMP_Text Text;
}
