/*
 * Buffer element holding one find-character task's runtime settings: two transitions, a store-to
 * entity, search scope, character filter, selection method and a closest-to entity, plus a
 * definition ID, index in the graph and an update timer, each exposed to Unity properties.
 */
#pragma warning disable 618
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskFindCharacter : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		public TransitionBlittable TransitionIfFound;
		public TransitionBlittable TransitionIfNone;
		public EntityBlittable StoreTo;
		public SNodeSearch Search;
		public CharacterFilterBlittable Filter;
		public SelectMethod Method;
		public EntityBlittable ClosestToEntity;

		[CreateProperty]
		[field: UnityEngine.SerializeField]
		public int DefinitionUID
		{
			get; set;
		}

		public bool KeepRunningIfComplete
		{
			get
			{
				// Fixed at false for every element, regardless of the other fields.
				return false;
			}
		}

		[CreateProperty]
		[field: UnityEngine.SerializeField]
		public int IdxInGraph
		{
			get; set;
		}

		[CreateProperty]
		public float UpdateTimer
		{
			get; set;
		}
	}
}
