using Il2CppDummyDll;
using JALTETOR;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x0200082C RID: 2092
	[Token(Token = "0x200082C")]
	public struct DeparturesSaveData
	{
		// Token: 0x04001F89 RID: 8073
		[Token(Token = "0x4001F89")]
		[FieldOffset(Offset = "0x0")]
		public DynamicArray<DepartureMethodSaveData> DepartureMethods;

		public UnityEngine.Vector3 DefaultSpawnPoint;
	}
}
