using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000A02 RID: 2562
	[Token(Token = "0x2000A02")]
	public class DLCStaffVisualOverridesConfig : ScriptableObjectWithID
	{
		// Token: 0x040027FE RID: 10238
		[Token(Token = "0x40027FE")]
		[FieldOffset(Offset = "0x20")]
		public StaffVisualOverrideDefinition[] StaffVisualOverrides;

		// Token: 0x040027FF RID: 10239
		[Token(Token = "0x40027FF")]
		[FieldOffset(Offset = "0x28")]
		public StaffVisualOverrideDefinition[] StudentVisualOverrides;
	}
}
