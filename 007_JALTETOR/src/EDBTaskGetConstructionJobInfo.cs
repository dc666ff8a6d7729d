/*
 * Serializable buffer element that carries the data for one construction-job-info task: a location
 * slot and a rotation slot stored in blittable wrappers, the task's definition and graph
 * identifiers, and a timer value.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGetConstructionJobInfo : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public Vector3Blittable StoreLocation;

		public FloatBlittable StoreRotation;

		/// <summary>
		/// The field target puts SerializeField on the compiler-generated backing field, so Unity
		/// serializes this auto-property.
		/// </summary>
		[field: SerializeField]
		[Unity.Properties.CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}

		/// <summary>
		/// No setter and a constant result, so every instance reports false.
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
