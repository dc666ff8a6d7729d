/*
 * Scroll-view entry data for a room, replacing the base focal point and entity and defining
 * equality against other scroll-view data.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
	public class RoomEntryData : EntryData, IEquatable<ScrollViewItem.IData>
	{
		/// <summary>
		/// Readonly, so it can only be assigned during construction.
		/// </summary>
		public readonly RoomInstance Room;

		public override Vector3 FocalPoint
		{
			get;
		}

		public override ManagedEntity Entity
		{
			get => null;
		}

		public bool Equals(ScrollViewItem.IData other)
		{
			return false;
		}

		public override bool Equals(object obj)
		{
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
