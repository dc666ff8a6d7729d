/*
 * Declares plain social data: a serializable matchmaking save record, a saved activity record, and
 * a pairing of character and item entities with a definition ID.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

[System.Serializable]
public struct SocialMatchSaveData
{
	public bool Looking;
	public float LookingMinNeed;
	public int LookingDefinitionID;
	public int LookingHackID;
	public int ItemID;
	public float TimeSinceLast;
}

public struct SocialActivitySaveData
{
	public int ID;
	public int OwnerID;
	public int DefinitionID;
	public int MaxParticipants;
}

public struct SocialMatchByPulse
{
	public Entity Character;
	public Entity Item;
	public int DefinitionID;
}
