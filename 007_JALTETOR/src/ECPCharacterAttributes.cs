using Il2CppDummyDll;
using UnityEngine;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	// Token: 0x02000E27 RID: 3623
	[Token(Token = "0x2000E27")]
	public class ECPCharacterAttributes : IComponentProxy
	{
		// Token: 0x0600423C RID: 16956 RVA: 0x00007DAEA0 File Offset: 0x007D98A0
		[Token(Token = "0x600423C")]
		[Address(RVA = "0x7DAEA0", Offset = "0x7D98A0", VA = "0x1807DAEA0", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x0600423D RID: 16957 RVA: 0x00007DB850 File Offset: 0x007DA250
		[Token(Token = "0x600423D")]
		[Address(RVA = "0x7DB850", Offset = "0x7DA250", VA = "0x1807DB850", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D77 RID: 15735
		[Token(Token = "0x4003D77")]
		[SerializeField]
		[FieldOffset(Offset = "0x10")]
		private AttributeDefinition _energy;

		// Token: 0x04003D78 RID: 15736
		[Token(Token = "0x4003D78")]
		[SerializeField]
		[FieldOffset(Offset = "0x20")]
		private AttributeDefinition _happiness;

		// Token: 0x04003D79 RID: 15737
		[Token(Token = "0x4003D79")]
		[SerializeField]
		[FieldOffset(Offset = "0x30")]
		private AttributeDefinition _hygiene;

		// Token: 0x04003D7A RID: 15738
		[Token(Token = "0x4003D7A")]
		[SerializeField]
		[FieldOffset(Offset = "0x40")]
		private AttributeDefinition _food;

		// Token: 0x04003D7B RID: 15739
		[Token(Token = "0x4003D7B")]
		[SerializeField]
		[FieldOffset(Offset = "0x50")]
		private AttributeDefinition _drink;

		// Token: 0x04003D7C RID: 15740
		[Token(Token = "0x4003D7C")]
		[SerializeField]
		[FieldOffset(Offset = "0x60")]
		private AttributeDefinition _toilet;

		// Token: 0x04003D7D RID: 15741
		[Token(Token = "0x4003D7D")]
		[SerializeField]
		[FieldOffset(Offset = "0x70")]
		private AttributeDefinition _social;

		// Token: 0x04003D7E RID: 15742
		[Token(Token = "0x4003D7E")]
		[SerializeField]
		[FieldOffset(Offset = "0x80")]
		private AttributeDefinition _fun;

		// Token: 0x04003D7F RID: 15743
		[Token(Token = "0x4003D7F")]
		[SerializeField]
		[FieldOffset(Offset = "0x90")]
		private AttributeDefinition _health;

		// Token: 0x04003D80 RID: 15744
		[Token(Token = "0x4003D80")]
		[SerializeField]
		[FieldOffset(Offset = "0xA0")]
		private AttributeDefinition _sober;
	}
}
