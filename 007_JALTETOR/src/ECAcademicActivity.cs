/*
 * Component that ties an activity entity to the room entity and the learn entity it uses. The
 * instance property and the static helpers turn an activity entity into its
 * AcademicActivityInstance or into an integer ID.
 */
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
    [Token(Token = "0x2000D73")]
    public struct ECAcademicActivity : IComponentData
	{
		[Token(Token = "0x1700095F")]
		public AcademicActivityInstance Activity
		{
			[Token(Token = "0x6004097")]
			[Address(RVA = "0xE35020", Offset = "0xE33A20", VA = "0x180E35020")]
			get
			{
				return default;
			}
		}

		/// <summary>
		/// The activity's own entity, which is the kind of value the static helpers below take.
		/// </summary>
		[Token(Token = "0x4003A93")]
		[FieldOffset(Offset = "0x0")]
		public Entity ActivityEntity;

		/// <summary>
		/// Entity of the room the activity is held in.
		/// </summary>
		[Token(Token = "0x4003A94")]
		[FieldOffset(Offset = "0x8")]
		public Entity RoomEntity;

		/// <summary>
		/// The entity holding the activity's learning info (ECLearnInfo).
		/// </summary>
		public Entity LearnEntity;

		[Token(Token = "0x6004098")]
		[Address(RVA = "0xE35080", Offset = "0xE33A80", VA = "0x180E35080")]
		public static AcademicActivityInstance GetActivity(Entity entity)
		{
			return default;
		}

		[Token(Token = "0x6004099")]
		[Address(RVA = "0xE350E0", Offset = "0xE33AE0", VA = "0x180E350E0")]
		public static int GetEntityID(Entity activityEntity)
		{
			return default;
		}
	}
}
