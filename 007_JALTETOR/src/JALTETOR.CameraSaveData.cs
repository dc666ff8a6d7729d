/*
 * Camera state as a focal Vector3 plus pitch, rotation and zoom floats. The Vector3 spans 12
 * bytes, so Pitch starts at 0xC.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2000815")]
public struct CameraSaveData
{
    [Token(Token = "0x4001EB0")]
    [FieldOffset(Offset = "0x0")]
    public Vector3 Focal;

    [Token(Token = "0x4001EB1")]
    [FieldOffset(Offset = "0xC")]
    public float Pitch;

    [Token(Token = "0x4001EB2")]
    [FieldOffset(Offset = "0x10")]
    public float Rotation;

    [Token(Token = "0x4001EB3")]
    [FieldOffset(Offset = "0x14")]
    public float Zoom;
}
