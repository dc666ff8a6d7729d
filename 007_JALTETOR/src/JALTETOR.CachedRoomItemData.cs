/*
 * Holds a GameItemInstance with an ECCursorSelectable and a bool recording whether that selectable
 * is present. It is plain fields with no logic.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000D42")]
public class CachedRoomItemData
{
    [Token(Token = "0x40038A5")]
    [FieldOffset(Offset = "0x10")]
    public GameItemInstance _item;

    [Token(Token = "0x40038A6")]
    [FieldOffset(Offset = "0x18")]
    public bool _hasECSelectable;

    [Token(Token = "0x40038A7")]
    [FieldOffset(Offset = "0x1C")]
    public ECCursorSelectable _ecSelectable;
}
