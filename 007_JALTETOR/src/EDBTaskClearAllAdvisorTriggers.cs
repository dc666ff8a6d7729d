/*
 * Buffer element holding the runtime state of a clear-all-advisor-triggers task: its definition
 * id, its index in the graph, and an update timer.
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
	public struct EDBTaskClearAllAdvisorTriggers : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}
		/// <summary>
		/// Always false, so the task never reports that it should keep running once complete.
		/// </summary>
		public bool KeepRunningIfComplete => false;
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph
		{
			get;
			set;
		}
		/// <summary>
		/// Unlike the two ids, its backing field has no SerializeField, so Unity serialization does
		/// not store it.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}
	}
}
