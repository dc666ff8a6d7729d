/*
 * Dynamic buffer element that lists a character's action entities, with generic helpers that
 * return a component of type T from a character's action and also give the action entity found.
 */
using Unity.Entities;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D7B")]
    public struct EDBAction : IBufferElementData
    {
		[Il2CppDummyDll.Token(Token = "0x4003AC8")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x0")]
		public Entity ActionEntity;

		[Il2CppDummyDll.Token(Token = "0x60040A4")]
		public static T GetActionData<T>(Entity character, out Entity actionEntity) where T : struct, IComponentData
		{
			actionEntity = default;
			return default;
		}
		
        [Il2CppDummyDll.Token(Token = "0x60040A5")]
		public static T GetActionClass<T>(Entity character, out Entity actionEntity) where T : class, IComponentData
		{
			actionEntity = default;
			return default;
		}
	}
}
