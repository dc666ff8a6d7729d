/*
 * Buffer element holding one game-event task's per-entity state within a graph: a module number,
 * graph index, definition id, update timer, trigger flag and the transition used when true.
 */
using System;
using Unity.Entities;
using UnityEngine;
using Unity.Properties;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGameEvent_ClassStartAboutToStart : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
	{
		public int Module;

		/// <summary>
		/// Always false, because the getter returns default(bool).
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return default(bool);
			}
		}
		
		/// <summary>
		/// [field: SerializeField] targets the compiler-generated backing field, so Unity
		/// serializes this auto-property.
		/// </summary>
		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }
		
		[CreateProperty]
		public float UpdateTimer { get; set; }
		
		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }
		
		/// <summary>
		/// Without SerializeField, Triggered's backing field is not serialized by Unity.
		/// </summary>
		public bool Triggered { get; set; }
		
		[field: SerializeField]
		public TransitionBlittable TransitionWhenTrue { get; set; }
	}
}
