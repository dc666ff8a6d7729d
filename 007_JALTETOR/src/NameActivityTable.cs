/*
 * Holds activities in a list keyed by a name hash, plus a set of the same activities for fetching
 * them all at once. Add always files under EMPTY_HASH, so Find with that hash returns the whole
 * set and any other hash finds nothing.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR;

public class NameActivityTable
{
	private Dictionary<int, List<ActivityInstance>> _dictionary = new Dictionary<int, List<ActivityInstance>>();

	private HashSet<ActivityInstance> _list = new HashSet<ActivityInstance>();

	private readonly int EMPTY_HASH = string.Empty.GetHashCode();

	public void Add(ActivityInstance activity)
	{
		if (!_dictionary.TryGetValue(EMPTY_HASH, out var value))
		{
			value = new List<ActivityInstance>();
			_dictionary.Add(EMPTY_HASH, value);
		}
		value.Add(activity);
		_list.Add(activity);
	}

	public void Remove(ActivityInstance activity)
	{
		if (_dictionary.TryGetValue(EMPTY_HASH, out var value) && value.Contains(activity))
		{
			value.Remove(activity);
			_list.Remove(activity);
			// The EMPTY_HASH key is dropped once its list empties, so enumerating the table yields
			// no empty lists.
			if (value.Count == 0)
			{
				_dictionary.Remove(EMPTY_HASH);
			}
		}
	}

	public void Find(int nameHash, ref List<ActivityInstance> list)
	{
		if (nameHash == EMPTY_HASH)
		{
			FindAll(ref list);
		}
		else
		{
			FindExact(nameHash, ref list);
		}
	}

	private void FindExact(int nameHash, ref List<ActivityInstance> list)
	{
		if (_dictionary.TryGetValue(nameHash, out var value))
		{
			// Results are appended, so the caller's list is not cleared first.
			list.AddRange(value);
		}
	}

	private void FindAll(ref List<ActivityInstance> list)
	{
		list.AddRange(_list);
	}

	public void Clear()
	{
		_dictionary.Clear();
		_list.Clear();
	}

	public Dictionary<int, List<ActivityInstance>>.Enumerator GetEnumerator()
	{
		return _dictionary.GetEnumerator();
	}
}
