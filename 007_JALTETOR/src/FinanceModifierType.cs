using I2.Loc;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000A45 RID: 2629
	public class FinanceModifierType : ScriptableObjectWithID
	{
		// Token: 0x040029AC RID: 10668
		public string DisplayName;

		// Token: 0x040029AD RID: 10669
		public bool ClassAsEarnings;
	}
}
