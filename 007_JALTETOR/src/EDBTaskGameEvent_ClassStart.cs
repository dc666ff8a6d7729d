/*
 * Buffer-element struct holding one class-start task's runtime state: a Module number, its
 * position and definition in the graph, a timer, a triggered flag and the transition to take.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGameEvent_ClassStart : IEDBTaskGameEvent_Base, BELLENO.Core.GOOSE.ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		public int Module;

		/// <summary>
		/// Fixed at false for every element.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Has no SerializeField or CreateProperty attribute, unlike its neighbours.
		/// </summary>
		public bool Triggered { get; set; }

		[field: SerializeField]
		public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenTrue { get; set; }
	}
}
