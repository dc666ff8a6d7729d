/*
 * Round-trips two subgoal save records through their generated MessagePack formatters and checks
 * that each slot comes back. RoundTrip writes a record into a growable byte buffer and flushes the
 * writer. It then reads the written bytes back with the same formatter and serialiser, and fails
 * the test on a failed result or on bytes left unread.
 */
using System;
using System.Buffers;
using CalviZa;
using JALTETOR;
using JALTETOR.AOTFormatters;
using MessagePack;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The subgoal records' generated formatters read back what they wrote.
	/// </summary>
	public class SubGoalCampusEventCrowdSizeSaveDataAotFormatterTests
	{
		private static T RoundTrip<T>(ITypedFormatter<T> formatter, T record)
		{
			var serialiser = new Serialiser(new SerialisationConfig { FormatterResolverType = typeof(global::CalviZa.Resolvers.StandardResolver) });
			var buffer = new ArrayBufferWriter<byte>();
			var writer = new MessagePackWriter(buffer);
			formatter.Serialise(record, ref writer, serialiser);
			// The writer buffers its output, so without this flush the reader could get an empty
			// or partial span.
			writer.Flush();

			var reader = new MessagePackReader(buffer.WrittenMemory);
			T read = default;
			Result result = formatter.Deserialise(ref read, ref reader, serialiser);
			Assert.False(result.Failed, result.ToString());
			// This catches a formatter that reads back fewer bytes than it wrote.
			Assert.True(reader.End);
			return read;
		}

		[Fact]
		public void RecordReadsBackItsSlots()
		{
			var read = RoundTrip(new JALTETOR_SubGoal_CampusEventCrowdSizeSaveDataAotFormatter(),
				new SubGoal_CampusEventCrowdSizeSaveData { VersionNumber = 2, CurrentCrowdSize = 35, AchievedBaseTargetLastState = true });
			// The bonus flag is never set on the record, so it is expected back as false.
			Assert.Equal((2d, 35, true, false), (read.VersionNumber, read.CurrentCrowdSize, read.AchievedBaseTargetLastState, read.AchievedBonusTargetLastState));

			var members = RoundTrip(new JALTETOR_SubGoal_ClubMembersSaveDataAotFormatter(),
				new SubGoal_ClubMembersSaveData { VersionNumber = 1, TotalClubMembersLastState = 4, NewClubMemberProgress = "3/8", TotalClubMembers = 8 });
			Assert.Equal((1d, (int?)4, "3/8", 8), (members.VersionNumber, members.TotalClubMembersLastState, members.NewClubMemberProgress, members.TotalClubMembers));
		}
	}
}
