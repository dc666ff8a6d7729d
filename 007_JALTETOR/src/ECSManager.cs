using BELLENO.Core;
using Unity.Entities;

using BELLENO.Core.Utils;
using BELLENO.Core.StateMachine;
using Mathematics = Unity.Mathematics;
using JALTETOR;
using UnityEngine;
using Unity.Collections;
using Unity.Transforms;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Subclasses MustCallDestroy, so Destroy below must be called when the manager is torn down.
	/// </summary>
	public class ECSManager : MustCallDestroy, IGameSystemPostLoad
	{
		/// <summary>
		/// The entity of each team, Entity.Null where the team has none.
		/// </summary>
		public EnumArray<TeamId, Entity> TeamIdToEntityMap { get; } = new EnumArray<TeamId, Entity>();

		/// <summary>
		/// Part of IGameSystemPostLoad, so the game system can call it after loading.
		/// </summary>
		public void OnPostLoad()
		{
		}



		public override void Destroy()
		{
		}
	}
}
