/*
 * Scoring system for micro-behaviour actions, built on ESActionScoreSystem. It holds per-entity
 * lookups for room occupancy, managed entity references and character attributes.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR {

	public class ESActionMicroBehaviourScore : ESActionScoreSystem, ISystemDebugPauseWithGame {
		private ComponentDataFromEntity<ECRoomOccupant> _cfeRoomOccupant;
		private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntity;
		private ComponentDataFromEntity<ECCharacterAttributes> _cfeAttributes;
	
		protected override void OnCreate() {
		}
		
		protected override void UpdateInternal() {
		}

		public static bool CheckAttributes(in ECCharacterAttributes attributes, CharacterModifier_Behaviour behaviour) {
			return false;
		}
	}
}
