using System;
using Il2CppDummyDll;
using BELLENO.Core;
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x02000A00 RID: 2560
	[Token(Token = "0x2000A00")]
	[Serializable]
	public class CustomisationVariantItem
	{
		// Token: 0x040027F7 RID: 10231
		[Token(Token = "0x40027F7")]
		[FieldOffset(Offset = "0x10")]
		public GameObject GameObject;

		// Token: 0x040027F8 RID: 10232
		[Token(Token = "0x40027F8")]
		[FieldOffset(Offset = "0x18")]
		public Material SwatchMaterial;

		// Token: 0x040027F9 RID: 10233
		[Token(Token = "0x40027F9")]
		[FieldOffset(Offset = "0x20")]
		public Sprite SwatchMenuIcon;

		// Token: 0x040027FA RID: 10234
		[Token(Token = "0x40027FA")]
		[FieldOffset(Offset = "0x28")]
		public Sprite ItemsMenuIcon;

		// Token: 0x040027FB RID: 10235
		[Token(Token = "0x40027FB")]
		[FieldOffset(Offset = "0x30")]
		public bool UpdateGameItemVisual;
	}
}
