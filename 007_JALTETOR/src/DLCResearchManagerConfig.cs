using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000B70 RID: 2928
	[Token(Token = "0x2000B70")]
	public class DLCResearchManagerConfig : ScriptableObjectWithID
	{
		// Token: 0x04003007 RID: 12295
		[Token(Token = "0x4003007")]
		[FieldOffset(Offset = "0x20")]
		public ResearchManagerConfig.WeightedResearchProject[] RandomProjects;
	}
}
