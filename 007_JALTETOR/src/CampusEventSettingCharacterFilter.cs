/*
 * Base for a yes-or-no test on one character. The static overload takes a whole array of filters
 * and one character.
 */
using System;

namespace JALTETOR;

[Serializable]
public abstract class CampusEventSettingCharacterFilter
{
	public abstract bool IsValid(CharacterInstance character);

	public static bool IsValid(CampusEventSettingCharacterFilter[] filters, CharacterInstance character)
	{
		return default(bool);
	}
}
