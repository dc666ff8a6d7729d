/*
 * Keeps runtime setting instances in a list. It offers typed lookups, adding, clearing, gathering
 * characters into a caller's list, and saving and restoring the whole collection.
 */
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR;

public class CampusEventSettings
{
	private List<CampusEventSetting.Instance> _list;

	public bool Get<T>(out T result)
	{
		result = default;
		return default;
	}

	public bool HasSetting<T>() where T : CampusEventSetting.Instance
	{
		return default;
	}

	/// <summary>
	/// Returning the List struct enumerator lets foreach walk the settings without boxing.
	/// </summary>
	public List<CampusEventSetting.Instance>.Enumerator GetEnumerator()
	{
		return default;
	}

	public bool IsEmpty()
	{
		return default;
	}

	public void Add(CampusEventSetting.Instance setting)
	{
	}

	public void Clear()
	{
	}

	public void GetCharacters(List<CharacterInstance> characters)
	{
	}

	public CampusEventSettingsSaveData CreateSaveData()
	{
		return null;
	}

	public void RestoreFromSave(CampusEventSettingsSaveData saveData, ManagedEntityDictionary manageEntities)
	{
	}
}
