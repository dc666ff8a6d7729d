using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02001787 RID: 6023
	[Token(Token = "0x2001787")]
	public class DefaultLayer : MonoBehaviour
	{
		// Token: 0x04005E4D RID: 24141
		[Token(Token = "0x4005E4D")]
		[FieldOffset(Offset = "0x18")]
		public int Layer;
	}
}
