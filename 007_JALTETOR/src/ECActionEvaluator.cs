/*
 * Character component that points to the character's current action entity and holds a quick
 * behaviour graph ID. Save turns the character's action state into nullable save data, and Load
 * reads that data back with a load context and a level save version.
 */
using System.Runtime.InteropServices;
using I2.Loc;
using TMPro;
using JALTETOR.Save;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D7E")]
    public struct ECActionEvaluator : IComponentData
	{
        public Entity evaluatedEntity;

		[Il2CppDummyDll.Token(Token = "0x4003AE4")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x0")]
		public Entity CurrentAction;

		[Il2CppDummyDll.Token(Token = "0x4003AE5")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x8")]
		public int QuickBehaviourGraphID;

		[Il2CppDummyDll.Token(Token = "0x60040A7")]
		[Il2CppDummyDll.Address(RVA = "0xE35710", Offset = "0xE34110", VA = "0x180E35710")]
		public CharacterActionSaveData? Save(Entity characterEntity)
		{
			return default;
		}

		[Il2CppDummyDll.Token(Token = "0x60040A8")]
		[Il2CppDummyDll.Address(RVA = "0xE37130", Offset = "0xE35B30", VA = "0x180E37130")]
		public void Load(Entity character, [In] ref CharacterActionSaveData saveData, CharacterActionLoadContext context, LevelSaveDataVersion version)
		{
		}
	}
}
