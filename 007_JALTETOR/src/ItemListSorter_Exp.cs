/*
 * A serializable list sorter; Compare returns 0 for every pair, so all items rank equal.
 */
using System;
using Cysharp.Text;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class ItemListSorter_Exp : ItemListSorter
{
	public override int Compare(ISortableItem item1, ISortableItem item2)
	{
		return 0;
	}
}
