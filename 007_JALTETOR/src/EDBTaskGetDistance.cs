/*
 * Serializable buffer element for a distance task. It names a source entity and a target entity,
 * holds slots for the resulting direction and distance, and holds a float to add when the two are
 * in different rooms, all in blittable wrappers.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGetDistance : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public EntityBlittable SourceEntity;

		public EntityBlittable TargetEntity;

		public Vector3Blittable StoreDirection;

		public FloatBlittable StoreDistance;

		public FloatBlittable AddWhenDifferentRoom;

		/// <summary>
		/// Putting SerializeField on the backing field lets Unity keep this identifier with the
		/// element.
		/// </summary>
		[field: SerializeField]
		[Unity.Properties.CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}

		/// <summary>
		/// This value is a constant with no setter.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		[field: SerializeField]
		[Unity.Properties.CreateProperty]
		public int IdxInGraph
		{
			get;
			set;
		}

		[Unity.Properties.CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}
	}
}
