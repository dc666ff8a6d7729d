using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The game the club scoring reads, the clubs whose scores must be worked out again, and one
	/// room's score.
	/// </summary>
	public partial class ESActionClubScore
	{
		private Game game => Game.Instance;

		/// <summary> The clubs whose scores are to be worked out on the next pass, whatever the throttle. </summary>
		public readonly HashSet<int> PrioClubs = new HashSet<int>();

		private bool ShouldRecalculateActionScoreForPrio(int clubUID) => PrioClubs.Remove(clubUID);

		/// <summary>
		/// The desire for the club, with the boost of the room's current activity.
		/// </summary>
		private static float CalculateScore(in ECAction action, in ECActionClub actionClub, ClubDefinition.ClubLevel level, CharacterInstance character, IActivityOwner owner, float desire, RoomInstance room, ref CanUseRoomData canUseRoom, ComponentDataFromEntity<ECRoom> roomComponents, BufferFromEntity<EDBRoomGoingTo> goingToBuffer, BufferFromEntity<EDBRoomOccupant> occupantsBuffer)
		{
			float score = desire;
			if (room != null)
				score += BoostCurrentActivityScore(room, in actionClub);
			return score;
		}
	}
}
