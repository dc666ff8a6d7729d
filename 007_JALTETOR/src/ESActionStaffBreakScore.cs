/*
 * Scoring system for the staff-break action. It keeps component lookups for managed entity
 * references and staff-break data, and has a helper that scores a room from the action data, a
 * base score and room-use data.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
	public class ESActionStaffBreakScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		protected override void OnCreate()
		{
		}

		protected override void UpdateInternal()
		{
		}

		private static float CalculateRoomScore([In] ref ECActionStaffBreak actionData, float baseScore, RoomInstance room, CharacterInstance character, ref CanUseRoomData canUseRoom)
		{
			return default(float);
		}

		public ESActionStaffBreakScore()
		{
		}

		private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntities;

		private ComponentDataFromEntity<ECStaffBreak> _cfeStaffBreaks;
	}
}
