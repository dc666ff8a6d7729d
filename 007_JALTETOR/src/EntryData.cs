/*
 * Base data for a scroll-view entry: a fixed index, plus a focal point and entity that subclasses
 * override.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
	public class EntryData : ScrollViewItem.IData
	{
		public int Index
		{
			get;
		}

		public virtual Vector3 FocalPoint
		{
			get;
		}

		public virtual ManagedEntity Entity
		{
			get => null;
		}
	}
}
