/*
 * Component holding a character's ratings for attractiveness, temperature and hygiene as floats.
 * Calculate takes environment attribute maps and a world position, and because it is a struct
 * instance method, whatever it sets stays on the copy it is called on.
 */
using Il2CppDummyDll;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [Token(Token = "0x2000D85")]
    public struct ECCharacterEnvironmentRating : IComponentData
	{
		[Token(Token = "0x4003B10")]
		[FieldOffset(Offset = "0x0")]
		public float Attractiveness;

		[Token(Token = "0x4003B11")]
		[FieldOffset(Offset = "0x4")]
		public float Temperature;

		[Token(Token = "0x4003B12")]
		[FieldOffset(Offset = "0x8")]
		public float Hygiene;

		[Token(Token = "0x60040B2")]
		[Address(RVA = "0x7D4E70", Offset = "0x7D3870", VA = "0x1807D4E70")]
		public void Calculate(EnvironmentAttributeMaps environmentAttributeMaps, Vector3 position)
		{
		}
	}
}
