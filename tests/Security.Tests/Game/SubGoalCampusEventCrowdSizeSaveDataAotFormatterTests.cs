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
	/// The crowd-size subgoal record's generated formatter reads back what it wrote.
	/// </summary>
	public class SubGoalCampusEventCrowdSizeSaveDataAotFormatterTests
	{
		[Fact]
		public void RecordReadsBackItsSlots()
		{
			var formatter = new JALTETOR_SubGoal_CampusEventCrowdSizeSaveDataAotFormatter();
			var serialiser = new Serialiser(new SerialisationConfig { FormatterResolverType = typeof(global::CalviZa.Resolvers.StandardResolver) });
			var record = new SubGoal_CampusEventCrowdSizeSaveData { VersionNumber = 2, CurrentCrowdSize = 35, AchievedBaseTargetLastState = true };
			var buffer = new ArrayBufferWriter<byte>();
			var writer = new MessagePackWriter(buffer);
			formatter.Serialise(record, ref writer, serialiser);
			writer.Flush();

			var reader = new MessagePackReader(buffer.WrittenMemory);
			SubGoal_CampusEventCrowdSizeSaveData read = default;
			Result result = formatter.Deserialise(ref read, ref reader, serialiser);

			Assert.False(result.Failed, result.ToString());
			Assert.Equal((2d, 35, true, false), (read.VersionNumber, read.CurrentCrowdSize, read.AchievedBaseTargetLastState, read.AchievedBonusTargetLastState));
			Assert.True(reader.End);
		}
	}
}
