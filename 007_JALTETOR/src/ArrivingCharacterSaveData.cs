/*
 * Identifies one arriving character in saved data by its character ID alone.
 */
namespace JALTETOR;

public struct ArrivingCharacterSaveData
{
	public int CharacterID;
}
