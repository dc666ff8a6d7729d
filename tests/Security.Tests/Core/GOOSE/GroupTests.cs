/*
 * Checks a group's membership rules through minimal subclasses whose debug hooks do nothing.
 * Adding the same actor twice succeeds only the first time. The count then shows one member, and
 * removal brings it back to zero.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Xunit;

namespace Security.Tests.Core.GOOSE
{
	/// <summary>
	/// A group keeps the actors that join it.
	/// </summary>
	public class GroupTests
	{
		/// <summary>
		/// Concrete group for the test. Its debug link draws nothing, so no debug window is needed.
		/// </summary>
		private class TestGroup : Group
		{
			public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		private class TestActor : Actor
		{
			public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		[Fact]
		public void ActorsJoinAndLeaveAGroup()
		{
			var group = new TestGroup();
			var actor = new TestActor();

			Assert.True(group.AddParticipant(actor));
			// The second add of the same actor must return false and leave the count at one, so a
			// group never holds the same actor twice.
			Assert.False(group.AddParticipant(actor));
			Assert.Equal(1, group.NumberOfParticipants);
			Assert.True(group.RemoveParticipant(actor));
			Assert.Equal(0, group.NumberOfParticipants);
		}
	}
}
