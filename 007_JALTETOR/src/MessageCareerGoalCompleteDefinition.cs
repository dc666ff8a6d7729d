using System;
using Il2CppDummyDll;

namespace JALTETOR
{
	// Token: 0x02001191 RID: 4497
	[Token(Token = "0x2001191")]
	public class MessageCareerGoalCompleteDefinition : IMessageAdvisorDefinition
	{
		// Token: 0x04004AE3 RID: 19171
		[Token(Token = "0x4004AE3")]
		[FieldOffset(Offset = "0x10")]
		public CareerGoalInstance CareerGoal;

		// Token: 0x0600506E RID: 20590 RVA: 0x012EA1D0 Offset: 0x012E8BD0
		[Token(Token = "0x600506E")]
		[Address(RVA = "0x12EA1D0", Offset = "0x12E8BD0", VA = "0x1812EA1D0", Slot = "4")]
		public MessageAdvisor CreateMessage(Func<int, bool> response)
		{
			// Builds the advisor message for the goal held in CareerGoal. The response callback
			// takes an int and returns a bool, so the caller decides how each reply is handled.
			return null;
		}
	}
}
