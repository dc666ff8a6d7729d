/*
 * Groups activities by their owner object, giving each owner a NameActivityTable created on its
 * first Add.
 */
using System.Collections.Generic;

namespace JALTETOR;

public class ActivityOwnerTable
{
	private Dictionary<IActivityOwner, NameActivityTable> _dictionary = new Dictionary<IActivityOwner, NameActivityTable>();

	public void Add(ActivityInstance activity)
	{
		IActivityOwner owner = activity.Owner;
		if (_dictionary.TryGetValue(owner, out var value))
		{
			value.Add(activity);
			return;
		}
		NameActivityTable nameActivityTable = new NameActivityTable();
		nameActivityTable.Add(activity);
		_dictionary.Add(owner, nameActivityTable);
	}

	public void Remove(ActivityInstance activity)
	{
		IActivityOwner owner = activity.Owner;
		if (_dictionary.TryGetValue(owner, out var value))
		{
			// An owner whose activities are all removed keeps its table; only Clear drops the
			// entries.
			value.Remove(activity);
		}
	}

	public void Clear()
	{
		// Each inner table is cleared before the dictionary, so callers still holding one see it
		// empty.
		foreach (KeyValuePair<IActivityOwner, NameActivityTable> item in _dictionary)
		{
			item.Value.Clear();
		}
		_dictionary.Clear();
	}

	/// <summary>
	/// Returns PersistentAIID.UNKNOWN whatever owner is passed.
	/// </summary>
	public PersistentAIID GetUIDForActivityOwner(object owner) => PersistentAIID.UNKNOWN;

	public Dictionary<IActivityOwner, NameActivityTable>.Enumerator GetEnumerator()
	{
		return _dictionary.GetEnumerator();
	}
}
