using System;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000A44 RID: 2628
	public class FinanceModifier : ScriptableObjectWithID
	{
		// Token: 0x040029A9 RID: 10665
		public FinanceModifierType Type;

		// Token: 0x040029AA RID: 10666
		public int Amount;

		// Token: 0x040029AB RID: 10667
		public BaseModifier.ModifyStage ModifyStage;
	}
}
