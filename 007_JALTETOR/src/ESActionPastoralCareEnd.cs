/*
 * Declares two systems for the pastoral care action. The end system receives an
 * EntityCommandBuffer each Update. The score system exposes a static room-scoring helper. Both
 * implement ISystemDebugPauseWithGame.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
	public class ESActionPastoralCareEnd : ESActionEndSystem, ISystemDebugPauseWithGame
	{
		protected override void Update(EntityCommandBuffer ecb) { }
		public ESActionPastoralCareEnd() { }
	}
	public class ESActionPastoralCareScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		protected override void OnCreate() { }
		protected override void UpdateInternal() { }
		/// <summary>
		/// The [In] modifier passes result as a readonly reference, so the component is read
		/// without being copied or changed.
		/// </summary>
		private static float BoostCurrentActivityScore(RoomInstance room, [In] ref ECActionPastoralCare result) { return default(float); }
		public static float CalculateRoomScore([In] ref ECAction action, [In] ref ECActionPastoralCare actionData, RoomInstance room, CharacterInstance character, CharacterStatusEffectDefinitionPastoralCare definition) { return default(float); }
		public ESActionPastoralCareScore() { }
		/// <summary>
		/// Per-entity lookup of ECManagedEntityRef components.
		/// </summary>
		private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntities;
	}
}
