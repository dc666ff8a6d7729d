using BELLENO.Core.Serialisation;
using JALTETOR;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Profiling;

namespace JALTETOR
{
	public abstract class ActionBase : ScriptableObjectWithID
	{
		/// <summary>
		/// Off by default, so an action is excluded during summer break unless enabled.
		/// </summary>
		[SerializeField]
		private bool _allowInSummerBreak = false;

		/// <summary>
		/// Defaults to 1, which leaves the score unchanged.
		/// </summary>
		[SerializeField]
		private float	_scoreMultiplier = 1.0f;

		[SerializeField]
		private float	UpdateFrequencyInSeconds = 0.0f;

		[SerializeField]
		private float	_failedCooldownTime = 0.0f;

		public string	Name => null;

		/// <summary>
		/// The entity manager of the world the action entities live in.
		/// </summary>
		protected EntityManager	_entityAccess => World.DefaultGameObjectInjectionWorld.EntityManager;

		protected abstract ActionType	Type { get; }

		public override string ToString()
		{
			return null;
		}

		public virtual void Create(Entity actionEntity, Entity characterEntity)
		{
		}

		/// <summary>
		/// Makes the action entity of a character, holding the action's component.
		/// </summary>
		public static void Create<T>(Entity characterEntity, out Entity actionEntity, T component) where T : unmanaged, IComponentData
		{
			EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
			actionEntity = entityManager.CreateEntity();
			entityManager.AddComponentData(actionEntity, component);
		}

		/// <summary>
		/// Creates the action with the duration range and the animation state it plays.
		/// </summary>
		protected void Create(Entity actionEntity, Entity characterEntity, float minDuration, float maxDuration, string animationStatePath)
		{
		}

		/// <summary>
		/// Saves the common action data (the score); false when the entity holds no action.
		/// </summary>
		public static bool Save(Entity actionEntity, ref float score)
		{
			if (!World.DefaultGameObjectInjectionWorld.EntityManager.TryGetComponentData(actionEntity, out ECAction action))
			{
				return false;
			}
			score = action.Score;
			return true;
		}
	}
}
