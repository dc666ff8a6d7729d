using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runtime buffer element of the set-graph-variable task, one per such node.
	/// </summary>
	[Serializable]
	public struct EDBTaskSetGraphVariable : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Always false, so the task stops running once it has completed.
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
	}
}
