/*
 * Serializable popup definition whose CreateMessage builds a Message from a ResearchProject, its
 * ResearchProjectDefinition and an optional response callback.
 */
using System;
using System.Runtime.InteropServices;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001185")]
[Serializable]
public class MessageRejectResearchProjectDefinition : MessagePopupDefinition
{
	/// <summary>
	/// The response parameter is marked Optional, so callers may leave it out.
	/// </summary>
	[Token(Token = "0x6005055")]
	[Address(RVA = "0x1148730", Offset = "0x1147130", VA = "0x181148730")]
	public Message CreateMessage(ResearchProject project, ResearchProjectDefinition projectDefinition, [Optional] Func<int, bool> response)
	{
		return null;
	}

	[Token(Token = "0x6005056")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public MessageRejectResearchProjectDefinition()
	{
	}
}
