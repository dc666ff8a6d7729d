/*
 * Defines the buffer element that carries one status-effect-add task at runtime: a node search, a
 * blittable target entity, and graph indices. The ESExecuteTask<EDBTaskStatusEffectAdd> executor
 * and the CreateBlittable method of TaskStatusEffectAdd both work on this type.
 */
using System;
using BELLENO.Core.Entities;
using Unity.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskStatusEffectAdd : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		public BELLENO.Core.GOOSE.SNodeSearch Search;
		public BELLENO.Core.GOOSE.EntityBlittable Target;
		[Unity.Properties.CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }
		/// <summary>
		/// This always returns false, the default for bool, and has no backing field, so it is
		/// never serialized.
		/// </summary>
		public bool KeepRunningIfComplete => default;
		[Unity.Properties.CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }
		[Unity.Properties.CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
