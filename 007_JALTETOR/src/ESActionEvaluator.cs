/*
 * Runs as a Unity ECS system that also receives a post-load callback, holding two entity-keyed
 * maps whose values pair an action entity with its score and type; the shown bodies do no work.
 */
using System;
using BELLENO.Core;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// OrderLast places this system after the others in its group.
	/// </summary>
	[UpdateInGroup(typeof(ActionEvaluateSystemGroup), OrderLast = true)]
	public class ESActionEvaluator : SystemBase, ISystemPostLoad
	{
		private EntityQuery _removeEntityQuery;

		private EntityCommandBufferSystem _bufferSystem;

		private NativeHashMap<Entity, ESActionEvaluator.BestActionEntity> _bestActionMap;

		private NativeHashMap<Entity, ESActionEvaluator.BestActionEntity> _runningActionMap;

		private bool _firstUpdate;

		public void OnPostLoad()
		{
		}

		protected override void OnCreate()
		{
		}

		protected override void OnDestroy()
		{
		}

		/// <summary>
		/// Gives false for any time and action, because result is never reassigned.
		/// </summary>
		private static bool ShouldRun(float time, ref ECAction action)
		{
			bool result = false;
			return result;
		}

		protected override void OnUpdate()
		{
		}

		/// <summary>
		/// Value type for both hash maps.
		/// </summary>
		private struct BestActionEntity
		{
			public Entity ActionEntity;

			public float Score;

			public ActionType Type;
		}
	}
}
