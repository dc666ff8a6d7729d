/*
 * Counts students revealed as moles toward a target. OnMoleRevealed goes from an ECS entity to its
 * EntityGUID component and parses that string as a Guid. It then looks up the matching networked
 * object through player.NetworkedObjects, casts it to CharacterNetworked and adds 1 only when the
 * character's club enrolment role is Mole. The count is saved as CurrentCount and restored
 * unchanged.
 */
using BELLENO.Core.Logging;
using Unity.Entities;

namespace JALTETOR;

public partial class SubGoal_ExpelMole : SubGoal<SubGoal_ExpelMoleDefinition, SubGoal_ExpelMoleSaveData>
{
    public SubGoal_ExpelMole(SubGoal_ExpelMoleDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_ExpelMoleDefinition.SubGoalDescription_ExpelMole.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_ExpelMoleSaveData()
    {
        CurrentCount = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_ExpelMoleSaveData data)
    {
        CurrentAmount.Value = data.CurrentCount;
    }

    public override float CurrentProgress => (float)CurrentAmount.Value / Target;
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_ExpelMoleDefinition.SubGoalDescription_ExpelMole.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";
    
    protected override void OnActivate()
    {
        
    }

    protected override void OnOwnerAttached()
    {
        
    }

    protected override void OnOwnerDetached()
    {
        
    }

    protected override void OnUpdate()
    {
        
    }

    private void OnMoleRevealed(Entity student)
    {
        // This check comes before GetComponentData, so an entity that lacks the component is
        // logged and skipped rather than read.
        if (World.EntityManager.HasComponent<EntityGUID>(student) == false)
        {
            Logger.Warning?.Log($"{nameof(OnMoleRevealed)} - Bad entity {student}");
            return;
        }

        var studentComp = World.EntityManager.GetComponentData<EntityGUID>(student);
        // A null or empty GUID string returns without a warning, unlike the other failed steps.
        if (string.IsNullOrEmpty(studentComp.Value)) return;

        // Guid.Parse throws a FormatException for a non-empty string that is not in GUID format.
        var studentGuid = System.Guid.Parse(studentComp.Value);
        var studentNetworked = player.NetworkedObjects.GetNetworkedObject(studentGuid);
        if (studentNetworked == null)
        {
            Logger.Warning?.Log($"{nameof(OnMoleRevealed)} - Unknown NetworkedObject {studentGuid}");
            return;
        }

        var studentCharacter = studentNetworked.TryCast<CharacterNetworked>();
        if (studentCharacter == null)
        {
            Logger.Warning?.Log($"{nameof(OnMoleRevealed)} - {studentGuid} isn't a character?");
            return;
        }

        if (studentCharacter.characterSettings.dataClubMemberComponent.Enrolment.Role ==
            ClubMembership.Role.Mole)
        {
            // Each mole reveal adds 1 with no cap at Target, so repeated calls for the same
            // student count again.
            CurrentAmount.Value += 1;
        }
    }
}
