using Il2CppDummyDll;
using System;
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020009FF RID: 2559
	[Token(Token = "0x20009FF")]
	[Serializable]
	public struct CustomisationVariation
	{
		// Token: 0x040027F5 RID: 10229
		[Token(Token = "0x40027F5")]
		[FieldOffset(Offset = "0x0")]
		public Sprite SwatchMenuIcon;

		// Token: 0x040027F6 RID: 10230
		[Token(Token = "0x40027F6")]
		[FieldOffset(Offset = "0x8")]
		public Sprite ItemsMenuIcon;
	}
}
