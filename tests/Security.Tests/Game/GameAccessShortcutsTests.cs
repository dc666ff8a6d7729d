/*
 * Swaps in a fresh CastMemberManager as the singleton and restores the previous one in finally. It
 * adds a member pinned to a node with no room, then one in a room of a given definition, and
 * checks that cycling to that definition focuses the second member.
 */
using BELLENO.Core;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// Cycling the focus through a room's cast passes over the members whose location node has no room.
	/// </summary>
	public class GameAccessShortcutsTests
	{
		/// <summary>
		/// A bare subclass, used to construct cast members.
		/// </summary>
		private class Member : CastMember
		{
		}

		private static Member Pinned(RoomInstance room)
		{
			return new Member { Pin = new CastMemberPin { LocationNodeEntity = new LocationNodeEntity { RoomInstance = room } } };
		}

		[Fact]
		public void MembersAtANodeWithNoRoomAreSkipped()
		{
			CastMemberManager previous = Singleton.Get<CastMemberManager>();
			var manager = new CastMemberManager();
			Singleton.Set(manager);
			try
			{
				var definition = ScriptableObject.CreateInstance<RoomDefinition>();
				Member inRoom = Pinned(new RoomInstance { Definition = definition });
				manager.GetCastMembers().Add(Pinned(null));
				manager.GetCastMembers().Add(inRoom);

				new GameAccessShortcuts().CycleToNext(definition);
				Assert.Same(inRoom, FocusUtils.FocusTarget);
			}
			finally
			{
				Singleton.Set(previous);
			}
		}
	}
}
