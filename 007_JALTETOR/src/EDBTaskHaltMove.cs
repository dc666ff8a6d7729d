using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runtime buffer element of the halt-move task: stops a character's current move.
	/// </summary>
	[Serializable]
	public struct EDBTaskHaltMove : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Index in the graph's nodes of the character whose move is halted.
		/// </summary>
		public int NodeIdx;

		/// <summary>
		/// Index in the graph's transitions of the one taken when the move has stopped.
		/// </summary>
		public int TransitionIdx;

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
