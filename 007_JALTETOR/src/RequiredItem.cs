/*
 * Serializable requirement holding a default item and an int array; both of its queries return
 * type defaults, false and zero.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class RequiredItem
{
	public bool Contains(GameItemDefinition definition)
	{
		bool result;
		result = default(bool);
		return result;
	}

	public int GetCheapestItem()
	{
		int result;
		result = default(int);
		return result;
	}

	public GameItemDefinition DefaultItem;

	public int[] Items;
}
