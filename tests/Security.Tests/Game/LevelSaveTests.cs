using System;
using System.IO;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using CalviZa;
using JALTETOR;
using JALTETOR.Save;
using Steamworks;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.ResourceLocations;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// Level saves are written with the project's serialiser to the platform's save storage (Steam
	/// Cloud on the stand-in) in the slot of the story save they were made in, and read back at the
	/// next start.
	/// </summary>
	public class LevelSaveTests : IDisposable
	{
		private readonly string _cloudFolder = Path.Combine(Path.GetTempPath(), "SecurityCloud" + Guid.NewGuid().ToString("N"));

		public LevelSaveTests()
		{
			// The folder is set before Platform.Create so that the platform's save storage writes
			// under this test's folder.
			SteamRemoteStorage.Folder = _cloudFolder;
			BELLENO.Core.Platform.Create();
		}

		public void Dispose()
		{
			BELLENO.Core.Platform.Terminate();
			SteamRemoteStorage.Folder = null;
			if (Directory.Exists(_cloudFolder)) Directory.Delete(_cloudFolder, true);
		}

		[Fact]
		public void LevelSaveDataWithDynamicArraysRoundTripsThroughTheSerialiser()
		{
			// The serialiser as SaveSystem writes level saves with.
			var serialiser = new Serialiser(new SerialisationConfig { FormatterResolverType = typeof(BELLENOCoreCustomTypesResolver), DefaultMemberSerialisation = MemberSerialisation.OptOut });
			var save = new LevelSaveData { LevelID = 4, Time = new TimeSaveData { Year = 2, Period = 3 } };
			save.ArrivalsSaveData.PendingArrivals.Add(new PendingArrivalSaveData { CharacterID = 11, ArrivalTime = 1.5f });
			save.ArrivalsSaveData.ArrivalMethods.Add(new ArrivalMethodSaveData { ItemID = 5, Characters = new[] { new ArrivingCharacterSaveData { CharacterID = 12 } } });
			save.DeparturesSaveData.DepartureMethods.Add(new DepartureMethodSaveData { ItemID = 6 });
			save.JobApplicants.Pools.Add(new JobApplicantPoolSaveData { StaffArchetypeAssetID = 7, Applicants = new[] { new JobApplicantSaveData { Salary = 900, TraitsDefinitionAssetIDs = new[] { 1, 2 } } } });
			save.JobApplicants.QualificationDefinitionAssetIDs = new[] { 8, 9, 10 };

			// The buffer is passed by ref so Serialise may replace it with a larger one. Only the
			// first written bytes hold the save, so only those are read back.
			byte[] bytes = new byte[16];
			serialiser.Serialise(save, ref bytes, out int written);
			LevelSaveData read = default;
			Result result = serialiser.Deserialise(ref read, bytes[..written]);

			Assert.False(result.Failed, result.ToString());
			Assert.Equal(4, read.LevelID);
			Assert.Equal(3, read.Time.Period);
			Assert.Equal(11, read.ArrivalsSaveData.PendingArrivals[0].CharacterID);
			Assert.Equal(1.5f, read.ArrivalsSaveData.PendingArrivals[0].ArrivalTime);
			Assert.Equal(12, read.ArrivalsSaveData.ArrivalMethods[0].Characters[0].CharacterID);
			Assert.Equal(6, read.DeparturesSaveData.DepartureMethods[0].ItemID);
			Assert.Equal(900, read.JobApplicants.Pools[0].Applicants[0].Salary);
			Assert.Equal(new[] { 1, 2 }, read.JobApplicants.Pools[0].Applicants[0].TraitsDefinitionAssetIDs);
			Assert.Equal(new[] { 8, 9, 10 }, read.JobApplicants.QualificationDefinitionAssetIDs);
		}

		[Fact]
		public void LevelSaveIsListedInItsSlotReadBackAtTheNextStartAndRemovedWithTheSlot()
		{
			// The level's config, loaded by its key.
			var level = new GameObject("Level").AddComponent<LevelConfig>();
			// The key is registered in a catalog that points at this GameObject, so loading by key
			// returns this same config, which the Assert.Same below relies on.
			level.RuntimeKey = "LevelSaveTests_Level";
			var catalog = new ResourceLocationMap("LevelSaveTests");
			catalog.Add(level.RuntimeKey, new ResourceLocationBase("Level", "Level", "Test", typeof(GameObject)) { Data = level.gameObject });
			Addressables.AddResourceLocator(catalog);

			// A new game's slot.
			Guid slot = Guid.NewGuid();
			var saveSystem = new SaveSystem { CurrentSlotGuid = slot };
			// The cloud folder is new, so no slot exists yet.
			Assert.Equal(0, SaveSystem.GetNumberOfExistingSlots());
			Assert.False(saveSystem.DoesLevelSaveExist(level));

			var save = new LevelSaveData { LevelID = 4, Time = new TimeSaveData { Year = 2, Period = 3 } };
			save.JobApplicants.QualificationDefinitionAssetIDs = new[] { 8, 9 };
			var header = new SaveFileHeader { Name = "Quick save", LevelName = "LEVEL_NAME", Timestamp = DateTime.UtcNow };
			saveSystem.StoreLevelSave(level, save, header);

			// The next start lists the slot with its header and continues it.
			Assert.Equal(new[] { slot }, SaveSystem.GetAllSlotGuids(StoryProgression.StorySaveName));
			// The next start finds the slot only through the listing, not through the Guid held in
			// memory.
			var next = new SaveSystem { CurrentSlotGuid = SaveSystem.GetAllSlotGuids(StoryProgression.StorySaveName)[0] };
			MetagameSaveHeader slotHeader = next.GetSaveHeader(0);
			// The header's Name is read back as FoundationName, and LevelName as
			// LastPlayedLevelLocTerm.
			Assert.Equal("Quick save", slotHeader.FoundationName);
			Assert.Equal("LEVEL_NAME", slotHeader.LastPlayedLevelLocTerm);
			Assert.Equal(header.Timestamp, slotHeader.Date);
			Assert.True(next.DoesLevelSaveExist(level));
			next.GetLatestSaveLevel(out LevelConfig latestLevel, out _, out SaveFileHeader latestHeader, out LevelSaveData? latestSave, out _);
			Assert.Same(level, latestLevel);
			Assert.Equal("Quick save", latestHeader.Name);
			Assert.Equal(3, latestSave.Value.Time.Period);
			Assert.Equal(new[] { 8, 9 }, latestSave.Value.JobApplicants.QualificationDefinitionAssetIDs);

			// Removing the slot also deletes its header file at cloud folder / story save name /
			// slot / header file name.
			SaveSystem.RemoveSaveSlot(StoryProgression.StorySaveName, SaveSystem.SaveLocation.Local, new[] { slot });
			Assert.Equal(0, SaveSystem.GetNumberOfExistingSlots());
			Assert.False(next.DoesLevelSaveExist(level));
			Assert.False(File.Exists(Path.Combine(_cloudFolder, StoryProgression.StorySaveName, slot.ToString(), SaveSystem.SlotHeaderFileName)));
		}
	}
}
