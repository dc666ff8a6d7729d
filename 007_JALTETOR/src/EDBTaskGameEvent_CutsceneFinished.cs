/*
 * Serializable buffer element for one cutscene-finished task in a graph. It carries the task's
 * index in the graph, its definition id, an update timer, a triggered flag and the transition to
 * take when true.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGameEvent_CutsceneFinished : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Fixed at false for every instance of this task type.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		public bool Triggered { get; set; }

		[field: SerializeField]
		public TransitionBlittable TransitionWhenTrue { get; set; }
	}
}
