using Il2CppDummyDll;
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x0200180E RID: 6158
	[Token(Token = "0x200180E")]
	public class CustomisationItemIconConfig : ScriptableObjectWithID
	{
		// Token: 0x04006211 RID: 24849
		[Token(Token = "0x4006211")]
		[FieldOffset(Offset = "0x20")]
		public GameObject Prefab;

		// Token: 0x04006212 RID: 24850
		[Token(Token = "0x4006212")]
		[FieldOffset(Offset = "0x28")]
		public GameIconGenerator.Config GeneratorConfig;
	}
}
