/*
 * Declares an ECS system whose update does nothing, a boss hit-point component, and component
 * proxies that keep inspector-serialized settings while their Add and AddType bodies are empty, so
 * they place nothing on the entity builder.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ESAreaOfEffect : SystemBase, ISystemPauseWithGame
	{
		protected override void OnUpdate() { }
	}
	public class ECPArrivalMethod : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder) { }
		/// <summary>
		/// SerializeReference makes Unity store each array element by reference, so elements can be
		/// subclasses of ArrivalMethodDefinition.
		/// </summary>
		[SerializeReference]
		private ArrivalMethodDefinition[] _arrivalMethods;

		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
	public class ECPArtefact : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder) { }
		public void AddType(EntityBuilder entityBuilder) { }
		[SerializeField]
		private int _minPrice;

		[SerializeField]
		private int _maxPrice;

		[SerializeField]
		private int _incrementPerPeriod;

		[SerializeField]
		private int _challengePoints;
	}
	public struct ECBossCharacter : IComponentData
	{
		public float HitPoints;

		public float InitialHitPoints;
	}
	public class ECPBossCharacter : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder) { }
		public void AddType(EntityBuilder entityBuilder) { }
		[SerializeField]
		private float _hitPoints;
	}
}
