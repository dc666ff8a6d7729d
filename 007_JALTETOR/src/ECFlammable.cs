using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
	// Token: 0x02000E37 RID: 3639
	[Token(Token = "0x2000E37")]
	public struct ECFlammable : IComponentData
	{
		// Token: 0x17000976 RID: 2422
		// (get) Token: 0x06004261 RID: 16993 RVA: 0x00007D5C70 File Offset: 0x007D4670
		[Token(Token = "0x17000976")]
		public float Value
		{
			[Token(Token = "0x6004261")]
			[Address(RVA = "0x7D5C70", Offset = "0x7D4670", VA = "0x1807D5C70")]
			get
			{
				// Value reads zero for every instance, independent of Level, PreviousValue or
				// IsBurning, so code that compares Value with PreviousValue to detect change sees
				// no difference unless PreviousValue is nonzero.
				return 0f;
			}
		}

		// Token: 0x17000977 RID: 2423
		// (get) Token: 0x06004262 RID: 16994 RVA: 0x00007D5C80 File Offset: 0x007D4680
		[Token(Token = "0x17000977")]
		public bool HasExploded
		{
			[Token(Token = "0x6004262")]
			[Address(RVA = "0x7D5C80", Offset = "0x7D4680", VA = "0x1807D5C80")]
			get
			{
				// HasExploded is false for all states, so logic keyed on it never runs from this
				// getter.
				return false;
			}
		}

		// Token: 0x17000978 RID: 2424
		// (get) Token: 0x06004263 RID: 16995 RVA: 0x00007D5C90 File Offset: 0x007D4690
		[Token(Token = "0x17000978")]
		public bool WasExploded
		{
			[Token(Token = "0x6004263")]
			[Address(RVA = "0x7D5C90", Offset = "0x7D4690", VA = "0x1807D5C90")]
			get
			{
				// WasExploded is likewise always false, so a transition test such as WasExploded
				// false and HasExploded true can never pass.
				return false;
			}
		}

		// Token: 0x04003DA1 RID: 15777
		[Token(Token = "0x4003DA1")]
		[FieldOffset(Offset = "0x0")]
		public bool IsBurning;

		// Token: 0x04003DA2 RID: 15778
		[FieldOffset(Offset = "0x4")]
		[Token(Token = "0x4003DA2")]
		public AttributeValue Level;

		// Token: 0x04003DA3 RID: 15779
		[Token(Token = "0x4003DA3")]
		[FieldOffset(Offset = "0x14")]
		public float PreviousValue;
	}
}
