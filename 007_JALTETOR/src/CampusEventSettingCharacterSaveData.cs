/*
 * Saved form of a setting that refers to one character by its integer ID.
 */
namespace JALTETOR;

public class CampusEventSettingCharacterSaveData : CampusEventSettingSaveData
{
	public int CharacterID;

	public CampusEventSettingCharacterSaveData()
	{
	}
}
