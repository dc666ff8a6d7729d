using Il2CppDummyDll;

namespace JALTETOR
{
	// Token: 0x02001192 RID: 4498
	[Token(Token = "0x2001192")]
	public class MessageCareerGoalComplete : MessageAdvisorUnlock
	{
		// Token: 0x04004AE4 RID: 19172
		[Token(Token = "0x4004AE4")]
		[FieldOffset(Offset = "0x30")]
		public MessageCareerGoalCompleteDefinition GoalDefinition;

		// Token: 0x0600506F RID: 20591 RVA: 0x012E9A90 Offset: 0x012E8490
		[Token(Token = "0x600506F")]
		[Address(RVA = "0x12E9A90", Offset = "0x12E8490", VA = "0x1812E9A90")]
		public MessageCareerGoalComplete(MessageCareerGoalCompleteDefinition definition)
		{
		}
	}
}
