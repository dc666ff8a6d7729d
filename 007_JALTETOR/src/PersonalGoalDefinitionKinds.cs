/*
 * Holds two personal goal definitions, one for rooms and one for training, and each one creates
 * its matching goal object from its fields. The room definition picks its title, wants message and
 * button text by whether a room of type Room already exists. If it does, the upgrade strings are
 * used. If not, the prestige strings are used, with MinPrestigeLevel filled into the placeholder.
 * The training definition mainly decides which characters may take the goal by checking group
 * state, placement, prerequisite qualifications and the cap on trainings in progress.
 */
using System.Linq;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

#region PersonalGoal_RoomDefinition

public class PersonalGoal_RoomDefinition : PersonalGoalDefinition
{
    public RoomLiteDefinition Room;
    /// <summary>
    /// Compared against the evangelist collective's computed Level in IsButtonValid, and widened to
    /// float before PrestigeText formats it for display.
    /// </summary>
    public int MinPrestigeLevel;

    public BELLENO.Core.GOOSE.GraphDefinition Graph;

    public override PersonalGoal Create(Entity character)
    {
        // The two zero arguments are passed straight into the PersonalGoal_Room constructor.
        return new PersonalGoal_Room(this, character, 0, 0);
    }

    public override AssetReferenceAtlasedSprite GetIcon()
    {
		return JALTETORManager.Instance.OfficeRoomDescription.GetIcon();
    }

    public override string GetName()
    {
        return JALTETORManager.Instance.OfficeRoomDescription.GetName();
    }

    public override string GetTitle()
    {
        // For example, MinPrestigeLevel 3 with no matching room replaces the placeholder token
        // with (3.0f).PrestigeText().
        return HasRoomAlready() ? 
			JALTETORManager.Instance.RoomGoalUpgradeTitleI2.GetLocalisedString() 
			: JALTETORManager.Instance.RoomGoalPrestigeTitleI2.GetLocalisedString().Replace("{$JALTETOR/StaffMember/ExtremelyUncommonName}", (MinPrestigeLevel + 0.0f).PrestigeText());
	}

    public override string GetWantsMessage()
    {
        if (HasRoomAlready()) return JALTETORManager.Instance.RoomGoalUpgradeWantsI2.GetLocalisedString();
        return JALTETORManager.Instance.RoomGoalPrestigeWantsI2.GetLocalisedString().Replace("{$JALTETOR/StaffMember/ExtremelyUncommonName}", (MinPrestigeLevel + 0.0f).PrestigeText());
    }

    public override string GetButtonText()
    {
        if (HasRoomAlready()) return JALTETORManager.Instance.RoomGoalUpgradeDescriptionI2.GetLocalisedString();
        return JALTETORManager.Instance.RoomGoalPrestigeDescriptionI2.GetLocalisedString().Replace("{$JALTETOR/StaffMember/ExtremelyUncommonName}", (MinPrestigeLevel + 0.0f).PrestigeText());
    }

    public bool HasRoomAlready()
    {
        // Rooms lacking the ECRoom component are skipped before Get is called, and an empty room
        // list yields false.
        return JALTETORManager.ECWorld.ECMainRoomSpace.DistanceFromStaff.FindRooms(world: JALTETORManager.ECSimulationSingleton.ManagedWorldUnsafe).Any(x => JALTETORManager.ECRoom.Has(x) && JALTETORManager.ECRoom.Get(x).RoomDefinitionReference.BlobAssetReference == Room.ID);
    }

    public override bool IsButtonValid(out AssetReferenceAtlasedSprite requiresIcon, out string requiresText)
    {
        // The existing-room check comes first, so the upgrade label wins even when the prestige
        // level is also met.
        if (HasRoomAlready())
        {
            requiresIcon = JALTETORManager.Instance.OfficeRoomDescription.GetIcon();
            requiresText = JALTETORManager.Instance.RoomGoalUpgradeLabelI2.GetLocalisedString();
            return true;
        }
        // For example, Level 2 with MinPrestigeLevel 3 and no room falls through and returns
        // false.
        if (JALTETORManager.Instance.ECEvangelistCollectiveStateComputed.Level >= MinPrestigeLevel)
        {
            requiresIcon = JALTETORManager.Instance.OfficeRoomDescription.GetIcon();
            requiresText = JALTETORManager.Instance.RoomGoalPrestigeLabelI2.GetLocalisedString();
            return true;
        }

        // Both out parameters must be assigned on every path, so the failing case returns an empty
        // sprite reference and empty text.
        requiresIcon = new AssetReferenceAtlasedSprite("", null);
        requiresText = "";
        return false;
    }

    public override bool IsValid(CharacterInstance character)
    {
        // Any character with ECGroupState0 is never offered this goal.
        if (JALTETORManager.ECGroupState0.Has(character.Instance)) return false;
        return true;
    }
}
#endregion

#region PersonalGoal_TrainingDefinition

public class PersonalGoal_TrainingDefinition : PersonalGoalDefinition
{
    public QualificationDefinition Qualification;
    public int CompleteCount;

    public override PersonalGoal Create(Entity character)
    {
        return new PersonalGoal_Training(this, character);
    }

    public override bool IsValid(CharacterInstance character)
    {
		if (JALTETORManager.ECGroupState0.Has(character.Instance)) return false;
        // Rejects only when all three hold: the training room Graph evaluates false, the
        // StaffPlacement segment is not driven, and the character is not among those assigned to
        // the placement driver.
        if (!JALTETORManager.Instance.SupervisorTrainingRoomDefinition.Graph && !ECLock.ECDrivenSegments.IsSegmentDriven(character.Instance, EDrivenSegment.StaffPlacement) && !CharacterUtility.FindAllCharactersAssignedToStaffPlacementDriver(JALTETORManager.ECMainRoomSpace.DistanceFromStaff, character.Instance).Contains(character.Instance)) return false;
        // FirstOrDefault gives null when no entry maps this qualification, and the prerequisite
        // check below is then skipped.
        var requirements = JALTETORManager.Instance.QualificationRequirementsMapping.Data.Entries.FirstOrDefault(x => x.SupervisorQualification.ID == Qualification.ID);
        // Every part must pass. For example, with NumSupervisorTrainingsMax 2 and 2 trainings in
        // progress, the result is false even if the prerequisite stage is met.
        return ((requirements == null || DynamicBufferUtility.BufferContainsComponentData(JALTETORManager.Instance.CharacterSheetSeed.Seed.ECCurrentQualification, character.Instance, x => x.QualificationDefinitionReference.BlobAssetReference == requirements.ExpectedQualification.ID && x.CurrentStage >= requirements.RequiredStage)) && JALTETORManager.Instance.NumSupervisorTrainingsInProgress < JALTETORManager.Instance.NumSupervisorTrainingsMax)
	        && JALTETORManager.ECEnumeratorQualificationManagementAvailable.Has(character.Instance)
	        && base.IsValid(character);
    }

    public override AssetReferenceAtlasedSprite GetIcon()
    {
        return new AssetReferenceAtlasedSprite(Qualification.IconKey, JALTETORManager.IconOverlaySpriteAtlasReference);
    }

    public override string GetName()
    {
        return "Get qualified for " + TPCGUI.GetNameUnderQuotationMarks(Qualification.Name.GetLocalisedString());
    }

    public override string GetTitle()
    {
        return "Training";
    }

    public override string GetWantsMessage()
    {
        return $"Show {Qualification.Name.GetLocalisedString()}";
    }

    public override string GetButtonText()
    {
        return $"Train {Qualification.Name.GetLocalisedString()}";
    }

    public override bool IsButtonValid(out AssetReferenceAtlasedSprite requiresIcon, out string requiresText)
    {
        // The training button is always valid and shows no requirement.
        requiresIcon = new AssetReferenceAtlasedSprite("", null);
        requiresText = "";
        return true;
    }
}
#endregion
