/*
 * Buffer element for one EDBTaskJoinActivity task in a graph. It holds the Activity entity
 * reference, success and failure transitions, graph identifiers and a timer.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskJoinActivity : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		public bool KeepRunningIfComplete
		{
			get
			{
				return true;
			}
		}

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		public EntityBlittable Activity;

		public TransitionBlittable TransitionOnSuccess;

		public TransitionBlittable TransitionOnFail;

		/// <summary>
		/// Unlike the other two properties, this one has no [field: SerializeField], so Unity does
		/// not serialize its backing field.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
