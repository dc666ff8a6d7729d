/*
 * Declares a task element that pairs an item entity and a float amount with a transition, and a
 * system class, deriving from ESExecuteTask, that is typed to that element. The element is a
 * dynamic buffer element with serialized definition and graph-index properties and a timer
 * property. The system keeps an entity list and an ECItemUpgrade lookup as instance fields. Tick
 * receives the graph entity, the task, the float buffer, the delta time, the transition, the
 * control and that lookup, all passed by reference.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{

	[System.Serializable]
	public struct EDBTaskUpgradeItem : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public BELLENO.Core.GOOSE.EntityBlittable Item;

		public BELLENO.Core.GOOSE.FloatBlittable Amount;

		public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenUpgraded;

		/// <summary>
		/// Evaluates to false for every instance, since it returns the default of bool.
		/// </summary>
		public bool KeepRunningIfComplete => default(bool);

		/// <summary>
		/// Unlike DefinitionUID and IdxInGraph, this has no field-level SerializeField, so Unity
		/// serialization does not store its backing field.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }
	}

	public class ESExecuteTaskUpgradeItem : ESExecuteTask<EDBTaskUpgradeItem>, ISystemPauseWithGame
	{
		private List<Entity> _itemsUpgraded;

		private ComponentDataFromEntity<ECItemUpgrade> _cfeItemUpgrade;

		protected override void OnCreate()
		{
		}

		protected override void UpdateAll()
		{
		}

		private static void Start(ref EDBControlTask control)
		{
		}

		private static float GetAcademicMultiplier(Entity interactor)
		{
			// Yields 0 for any interactor.
			return 0f;
		}

		/// <summary>
		/// ECGraph is passed with In, so Tick reads it without writing back, while the lookup and
		/// transition are passed by plain ref.
		/// </summary>
		private void Tick(Entity graphEntity, [In] ref ECGraph ecGraph, ref EDBTaskUpgradeItem task, ref DynamicBuffer<EDBFloat> floats, float deltaTime, ref TransitionBlittable transition, ref EDBControlTask control, ref ComponentDataFromEntity<ECItemUpgrade> itemUpgradeComponents)
		{
		}
	}
}
