/*
 * Buffer element holding one room-modifier task's runtime state: target entity, definition UID,
 * graph index and update timer.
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
	public struct EDBTaskModifyRoomModifiers : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public EntityBlittable Target;

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Always false, so a completed task is not kept running.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
