using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Helpers over the game's data: validity of a data reference and a walk over data sets.
/// </summary>
public static class DataUtils
{
	/// <summary>
	/// True when the data is set; a destroyed engine object counts as not set.
	/// </summary>
	public static bool IsValid(object data)
	{
		return data is UnityEngine.Object unityObject ? unityObject != null : data != null;
	}

	/// <summary>
	/// Calls action for each entry of the data set; a null set calls nothing.
	/// </summary>
	public static void ForEachData<T>(IEnumerable<T> data, Action<T> action)
	{
		if (data == null)
			return;
		foreach (T entry in data)
			action(entry);
	}

	/// <summary>
	/// The staff type's large icon; none without a type.
	/// </summary>
	public static UnityEngine.Sprite GetStaffTypeIconLarge(StaffType staffType)
	{
		return staffType != null ? staffType.IconWorkLarge : null;
	}
}
