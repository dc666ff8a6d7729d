/*
 * Declares a SystemBase ECS system implementing ISystemPauseWithGame, with a private struct that
 * groups a managed entity reference with its character attributes and two float readings,
 * temperature and thermal comfort.
 */
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR {
	[TokenAttribute(Token = "0x200125C")]
	public partial class ESCharacterAttributeStatusEffects : SystemBase, ISystemPauseWithGame {
		protected override void OnUpdate() { }
		[TokenAttribute(Token = "0x4004DBF")]
		private const int FrameSpread = 16;
		[TokenAttribute(Token = "0x200125D")]
		private struct UpdateEntry {
			[TokenAttribute(Token = "0x4004DC6")]
			[FieldOffsetAttribute(Offset = "0x0")]
			public ECManagedEntityRef ManagedEntity;
			[TokenAttribute(Token = "0x4004DC7")]
			[FieldOffsetAttribute(Offset = "0x4")]
			public ECCharacterAttributes Attributes;
			[TokenAttribute(Token = "0x4004DC8")]
			[FieldOffsetAttribute(Offset = "0xC8")]
			public float Temperature;
			[TokenAttribute(Token = "0x4004DC9")]
			[FieldOffsetAttribute(Offset = "0xCC")]
			public float ThermalComfort;
		}
	}
}
