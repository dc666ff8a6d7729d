/*
 * Declares the buffer element for a checkpoint-setting task and its authoring definition, which
 * stores a StateID and is bound to that element through the TaskDefinition type argument.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskSetCheckpoint : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Always false via default(bool), so this task never asks to keep running once complete.
		/// </summary>
		public bool KeepRunningIfComplete => default(bool);

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		/// <summary>
		/// Has no SerializeField attribute, so Unity's serializer skips it.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}

	[Serializable]
	public class TaskSetCheckpointDefinition : TaskDefinition<EDBTaskSetCheckpoint>
	{
		public int StateID;

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
