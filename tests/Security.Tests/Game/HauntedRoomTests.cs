using BELLENO.Core;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A haunting written to a save and read back.
	/// </summary>
	public class HauntedRoomTests
	{
		[Fact]
		public void ALoadedHauntingKeepsItsSavedLevel()
		{
			var definition = ScriptableObject.CreateInstance<HauntedRoomDefinition>();
			HauntedRoomSaveData saveData = new HauntedRoom(null, definition) { Level = 2.5f }.Save();

			var loaded = new HauntedRoom(null, definition);
			loaded.Load(ref saveData, new ManagedEntityDictionary());

			Assert.Equal(2.5f, loaded.Level);
		}
	}
}
