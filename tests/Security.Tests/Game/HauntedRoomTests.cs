/*
 * Covers a haunting's save-and-load round trip and one ESJobHaunting update over a single
 * character. The second test registers the haunting in the manager's private room map through
 * reflection. The character's currentRoomId of 5 matches the room's ID, which ties the character
 * to that haunting.
 */
using System.Collections.Generic;
using System.Reflection;
using BELLENO.Core;
using BELLENO.Core.Entities;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A haunting written to a save and read back, and a haunting that raises a character's mood and ends once it is full.
	/// </summary>
	public class HauntedRoomTests
	{
		[Fact]
		public void ALoadedHauntingKeepsItsSavedLevel()
		{
			var definition = ScriptableObject.CreateInstance<HauntedRoomDefinition>();
			// The haunting has no room, so Load is given an empty entity dictionary.
			HauntedRoomSaveData saveData = new HauntedRoom(null, definition) { Level = 2.5f }.Save();

			var loaded = new HauntedRoom(null, definition);
			loaded.Load(ref saveData, new ManagedEntityDictionary());

			Assert.Equal(2.5f, loaded.Level);
		}

		[Fact]
		public void AHauntingRaisesACharactersMoodAndEndsOnceItIsFull()
		{
			var manager = new HauntedRoomManager();
			var world = new Unity.Entities.World("Haunting");
			try
			{
				var room = new RoomInstance { ID = 5 };
				var haunted = (Dictionary<RoomInstance, HauntedRoom>)typeof(HauntedRoomManager).GetField("_hauntedRooms", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
				var definition = ScriptableObject.CreateInstance<HauntedRoomDefinition>();
				definition.CharacterAttributes = new[] { new HauntedRoomDefinition.EffectedAttribute { Attribute = EAttribute.Happiness, Rate = 1f } };
				haunted.Add(room, new HauntedRoom(room, definition));
				// With a delta time of 0.25 and a happiness rate of 1, a rate-times-delta rise of
				// 0.25 takes mood from 0.75 to 1. At that full value the haunting must be removed
				// from the manager.
				world.SetTime(new Unity.Core.TimeData(0, 0.25f));
				var character = world.EntityManager.CreateEntity();
				world.EntityManager.AddComponentData(character, new ECManagedEntityRef());
				world.EntityManager.AddComponentData(character, new ECCharacterAttributes { currentRoomId = 5, mood = 0.75f });

				world.CreateSystem<ESJobHaunting>().Update();

				Assert.Equal(1f, world.EntityManager.GetComponentData<ECCharacterAttributes>(character).mood);
				Assert.False(manager.TryGetHauntedRoom(room, out _));
			}
			finally
			{
				world.Dispose();
				manager.Destroy();
			}
		}
	}
}
