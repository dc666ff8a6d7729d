/*
 * Swaps in a fresh default ECS world and creates a patient character there with its entity at (3,
 * 0, 4). It expects the navigable position to be exactly that point. The test world is disposed
 * and the earlier one restored afterwards.
 */
using JALTETOR;
using Unity.Entities;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A navigable position asked of a character is taken near where the character stands.
	/// </summary>
	public class CharacterInstanceTests
	{
		private class Patient : IllnessPatientHumanCharacter
		{
			/// <summary>
			/// Gives the character a definition with an empty room-preference array and creates its
			/// object from that definition.
			/// </summary>
			public void Build()
			{
				var definition = ScriptableObject.CreateInstance<CharacterDefinition>();
				definition.RoomPreferences = new RoomPreference[0];
				CreateObject(definition);
			}
		}

		[Fact]
		public void TheNavigablePositionIsNearTheCharacter()
		{
			var previousWorld = World.DefaultGameObjectInjectionWorld;
			// The character's entity is created in this default world.
			World.DefaultGameObjectInjectionWorld = new World("Navigable position");
			try
			{
				var character = new Patient();
				character.Build();
				character.CreateEntity(new Vector3(3f, 0f, 4f), Quaternion.identity);

				Assert.Equal(new Vector3(3f, 0f, 4f), character.GetNavigablePosition());
			}
			finally
			{
				World.DefaultGameObjectInjectionWorld.Dispose();
				World.DefaultGameObjectInjectionWorld = previousWorld;
			}
		}
	}
}
