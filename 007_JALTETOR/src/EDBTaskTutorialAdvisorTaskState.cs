/*
 * Buffer element for one tutorial advisor task state in a graph. It stores the source definition
 * UID, the index in the graph and a timer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskTutorialAdvisorTaskState : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
		public bool KeepRunningIfComplete => true;
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
		/// <summary>
		/// This property has no field SerializeField attribute, so Unity does not serialize the
		/// timer. The two IDs are the only serialized data.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
