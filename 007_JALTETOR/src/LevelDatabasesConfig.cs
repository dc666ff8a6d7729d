/*
 * Component that exposes one AnimationDefinitionDatabase reference, which Unity serialises because
 * the field is public.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001D26")]
public class LevelDatabasesConfig : MonoBehaviour
{
	[Token(Token = "0x4008EA0")]
	[FieldOffset(Offset = "0x18")]
	public AnimationDefinitionDatabase AnimationDatabase;
}
