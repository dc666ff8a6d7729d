/*
 * Stores one count-character task's baked settings as a graph-entity buffer element.
 * TaskCountCharacterDefinition.CreateBlittable fills it, and ESExecuteTaskCountCharacter reads it
 * at the same index as the EDBControlTask buffer.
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
	public struct EDBTaskCountCharacter : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public TransitionBlittable	TransitionIfMany;
		public TransitionBlittable	TransitionIfNotEnough;
		public SNodeSearch			Search;
		public CharacterFilterBlittable	Filter;
		public IntBlittable			StoreCountTo;
		/// <summary>
		/// Zero or less turns this threshold off; a match count reaching it leaves by
		/// TransitionIfMany.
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
