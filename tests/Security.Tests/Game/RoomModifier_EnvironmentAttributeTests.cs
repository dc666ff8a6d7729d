using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// Removing a temperature modifier from a room takes away what applying it added.
	/// </summary>
	public class RoomModifier_EnvironmentAttributeTests
	{
		[Fact]
		public void RemoveTakesAwayOnlyWhatApplyAdded()
		{
			var room = new RoomInstance { Temperature = 20f };
			var source = new Entity { Index = 3, Version = 1 };
			var warming = new RoomModifier_EnvironmentAttribute(new EnvironmentAttributeModSpecData { Attribute = EnvironmentAttributeMap.Attribute.Temperature, Value = 4f });
			var cooling = new RoomModifier_EnvironmentAttribute(new EnvironmentAttributeModSpecData { Attribute = EnvironmentAttributeMap.Attribute.Temperature, Value = -2f });

			warming.Apply(room, source);
			Assert.Equal(24f, room.Temperature);
			warming.Remove(room, source);
			Assert.Equal(20f, room.Temperature);

			// A value that is not positive is never applied, so removing it changes nothing.
			cooling.Apply(room, source);
			cooling.Remove(room, source);
			Assert.Equal(20f, room.Temperature);
		}
	}
}
