/*
 * Saved relationship list, plus a request cooldown and a three-student message record kept
 * separately for platonic and romantic.
 */
using System.Collections.Generic;

namespace JALTETOR;

public struct RelationshipsSaveData
{
	// Fields
	public List<RelationshipSaveData> Relationships; // 0x0
	public float CooldownRequestPlatonic; // 0x8
	public float CooldownRequestRomantic; // 0xC
	public RelationshipMessageSaveData MessagePlatonic; // 0x10
	public RelationshipMessageSaveData MessageRomantic; // 0x1C
}
