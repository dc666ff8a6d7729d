using Il2CppDummyDll;
using BELLENO.Core.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	// Token: 0x02000E39 RID: 3641
	[Token(Token = "0x2000E39")]
	public partial class ECPFlammable : IComponentProxy, IStaffJobComponent
	{
		// Token: 0x17000979 RID: 2425
		// (get) Token: 0x06004264 RID: 16996 RVA: 0x00007DCDC0 File Offset: 0x007DB7C0
		[Token(Token = "0x17000979")]
		public float MaintenanceBoost
		{
			[Token(Token = "0x6004264")]
			[Address(RVA = "0x7DCDC0", Offset = "0x7DB7C0", VA = "0x1807DCDC0")]
			get
			{
				// The getter returns the default float, zero, rather than the serialized
				// _maintenaceBoost, so a staff job scaled by this boost gets no gain from the
				// inspector value.
				return default(float);
			}
		}

		// Token: 0x1700097A RID: 2426
		// (get) Token: 0x06004265 RID: 16997 RVA: 0x00007B6DF0 File Offset: 0x007B57F0
		[Token(Token = "0x1700097A")]
		public AssetReferenceT<StaffJobDefinition> StaffJobDefinitionReference
		{
			[Token(Token = "0x6004265")]
			[Address(RVA = "0x7B6DF0", Offset = "0x7B57F0", VA = "0x1807B6DF0", Slot = "6")]
			get
			{
				// This getter returns null rather than the serialized _jobDefinition. Callers that
				// load the asset through Addressables must handle a null reference, or the load
				// fails before JobDefinition is ever set.
				return null;
			}
		}

		// Token: 0x1700097B RID: 2427
		// (get) Token: 0x06004266 RID: 16998 RVA: 0x00007B7140 File Offset: 0x007B5B40
		// (set) Token: 0x06004267 RID: 16999 RVA: 0x00007DCDD0 File Offset: 0x007DB7D0
		[Token(Token = "0x1700097B")]
		public StaffJobDefinition JobDefinition
		{
			// JobDefinition has both a setter and a getter and is separate from the serialized
			// asset reference. Code that needs the resolved definition should set it once the
			// reference has loaded and read it afterwards.
			[Token(Token = "0x6004267")]
			[Address(RVA = "0x7DCDD0", Offset = "0x7DB7D0", VA = "0x1807DCDD0", Slot = "7")]
			set;

			[Token(Token = "0x6004266")]
			[Address(RVA = "0x7B7140", Offset = "0x7B5B40", VA = "0x1807B7140", Slot = "8")]
			get;
		}

		// Token: 0x06004268 RID: 17000 RVA: 0x00007DCE30 File Offset: 0x007DB830
		[Token(Token = "0x6004268")]
		[Address(RVA = "0x7DCE30", Offset = "0x7DB830", VA = "0x1807DCE30", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004269 RID: 17001 RVA: 0x00007DD190 File Offset: 0x007DBB90
		[Token(Token = "0x6004269")]
		[Address(RVA = "0x7DD190", Offset = "0x7DBB90", VA = "0x1807DD190", Slot = "5")]
		public void AddType(EntityBuilder builder)
		{
		}

		// Token: 0x0600426A RID: 17002 RVA: 0x00007DD2A0 File Offset: 0x007DBCA0
		[Token(Token = "0x600426A")]
		[Address(RVA = "0x7DD2A0", Offset = "0x7DBCA0", VA = "0x1807DD2A0")]
		public int GetNumDebrisItems()
		{
			// This method yields zero whatever MinDebrisItems and MaxDebrisItems are set to, so an
			// explosion spawns no debris through this count. An inspector range of 2 to 5 still
			// produces 0.
			return 0;
		}

		// Token: 0x0600426B RID: 17003 RVA: 0x00007DD320 File Offset: 0x007DBD20
		[Token(Token = "0x600426B")]
		[Address(RVA = "0x7DD320", Offset = "0x7DBD20", VA = "0x1807DD320")]
		public int GetDebrisItem()
		{
			// The returned item id is always zero, not an entry of _debrisItems, so every debris
			// spawn requested through this method asks for item 0. An empty _debrisItems array
			// therefore makes no difference here.
			return 0;
		}

		// Token: 0x04003DA7 RID: 15783
		[Token(Token = "0x4003DA7")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private AttributeDefinition _level;

		// Token: 0x04003DA8 RID: 15784
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		[Token(Token = "0x4003DA8")]
		private float _maintenaceBoost;

		// Token: 0x04003DA9 RID: 15785
		[FieldOffset(Offset = "0x28")]
		[Token(Token = "0x4003DA9")]
		[SerializeField]
		private AssetReferenceT<StaffJobDefinition> _jobDefinition;

		// Token: 0x04003DAA RID: 15786
		[Token(Token = "0x4003DAA")]
		[FieldOffset(Offset = "0x30")]
		public int MinDebrisItems;

		// Token: 0x04003DAB RID: 15787
		[Token(Token = "0x4003DAB")]
		[FieldOffset(Offset = "0x34")]
		public int MaxDebrisItems;

		// Token: 0x04003DAC RID: 15788
		[FieldOffset(Offset = "0x38")]
		[Token(Token = "0x4003DAC")]
		public float DebrisSpread;

		// Token: 0x04003DAD RID: 15789
		[SerializeField]
		[Token(Token = "0x4003DAD")]
		[FieldOffset(Offset = "0x40")]
		private int[] _debrisItems;

		// Token: 0x04003DAE RID: 15790
		[Token(Token = "0x4003DAE")]
		[FieldOffset(Offset = "0x48")]
		public int WreckageItem;

		// Token: 0x04003DAF RID: 15791
		[Token(Token = "0x4003DAF")]
		[FieldOffset(Offset = "0x4C")]
		public float OnFireEffectRadius;

		// Token: 0x04003DB0 RID: 15792
		[Token(Token = "0x4003DB0")]
		[FieldOffset(Offset = "0x50")]
		public bool ShouldAnnounce;

		// Token: 0x04003DB1 RID: 15793
		[Token(Token = "0x4003DB1")]
		[FieldOffset(Offset = "0x54")]
		public int OnFireStatusEffect;

		// Token: 0x04003DB2 RID: 15794
		[Token(Token = "0x4003DB2")]
		[FieldOffset(Offset = "0x58")]
		public float ExplosionRadius;

		// Token: 0x04003DB3 RID: 15795
		[Token(Token = "0x4003DB3")]
		[FieldOffset(Offset = "0x5C")]
		public int ExplosionStatusEffect;

		// Token: 0x04003DB4 RID: 15796
		[FieldOffset(Offset = "0x60")]
		[Token(Token = "0x4003DB4")]
		public GameObject[] ExplodedVFX;

		// Token: 0x04003DB5 RID: 15797
		[Token(Token = "0x4003DB5")]
		[FieldOffset(Offset = "0x68")]
		public string ExplodedSFX;

		// Token: 0x04003DB6 RID: 15798
		[FieldOffset(Offset = "0x70")]
		[Token(Token = "0x4003DB6")]
		public string OnFireSFXLoop;
	}
}
