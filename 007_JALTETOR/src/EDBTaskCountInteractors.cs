/*
 * Stores one count-interactors task's baked settings as a graph-entity buffer element, filled by
 * TaskCountInteractorsDefinition.CreateBlittable from its authoring fields.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskCountInteractors : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public int InteractsUID;

		public EntityBlittable		Item;
		public TransitionBlittable	TransitionIfMany;
		public TransitionBlittable	TransitionIfNotEnough;
		/// <summary>
		/// Copied from the definition's StaticInt at bake time, so it stays fixed while the graph
		/// runs.
		/// </summary>
		public int					SuccessMinCount;
		public int					FailMaxCount;

		public bool KeepRunningIfComplete { get => false; }

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
		
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
		
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
