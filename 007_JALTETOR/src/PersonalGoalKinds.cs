using System.Collections.Generic;
using System.Linq;
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

#region room
public partial class PersonalGoal_Room : PersonalGoalWithGraph
{
    private PersonalGoal_RoomDefinition _definition;
    public override PersonalGoalDefinition Definition => _definition;
    public override AssetReferenceAtlasedSprite MissingItemIcon => JALTETORManager.Instance.GoodsExtensionBUYIconSprite;
    /// <summary>
    /// Each of the three MissingItem lookups throws if ReferenceModel is not in
    /// ReferenceGoodsModelList, because Find then returns null and .Data is read from it.
    /// </summary>
    public override string MissingItemText => JALTETORManager.Instance.ReferenceGoodsModelList.Find(x => x.ModelID == Definition.ReferenceModel).Data.ModelNameText.GetLocalisedString();
    /// <summary>
    /// The shown cost includes tax, while the kudosh value below is shown untaxed.
    /// </summary>
    public override int MissingItemCost => JALTETORManager.Instance.MoneyManagementInstance.ApplyTaxation(JALTETORManager.Instance.ReferenceGoodsModelList.Find(x => x.ModelID == Definition.ReferenceModel).BuyInfo.Cost);
    public override int MissingItemKudosh => JALTETORManager.Instance.ReferenceGoodsModelList.Find(x => x.ModelID == Definition.ReferenceModel).BuyInfo.Kudosh;
    public override AssetReferenceAtlasedSprite MissingRoomIcon => null;
    public override string MissingRoomText => null;
    public override BELLENO.Core.GOOSE.GraphDefinition Graph => _definition.Graph;

    /// <summary>
    /// Determine if a room is valid. Called by `GetActivityInfo` for each room to determine if a staff member can use it.
    /// </summary>
    private bool IsRoomValid(Entity character, RoomInstance r, ref CanUseRoomData data)
    {
        // Rooms still under construction are skipped before the resource lookup, so they never
        // reach CanCharacterUseRoom.
        if (RoomUtility.RoomIsUnderConstruction(r)) return false;
        if (RoomCannotBeUsed(r)) return false;
        // Find the room resource item
        var resourceItem = ItemUtility.FindResourceItemForRoom(ECLock.ECRoomSpace.GetComponentData<RoomspaceParent>(r.Roomspace).Space, JALTETOR.JALTETORManager.OfficeRoomDefinition, out _);
        // A room space with no office resource item cannot host this goal.
        if (resourceItem == Entity.Null) return false;
        // This fills the caller's data, whose MeetsRequirements then decides whether the room is a
        // candidate or only counts as missing requirements.
        data = RoomUtility.CanCharacterUseRoom(ECLock.ECRoomSpace, character, resourceItem, JALTETORManager.OfficeRoomDefinition, r, JALTETORManager.ECSimulationSingleton, new BELLENO.Core.Logical.BeforeAfterElapse());
        return data.CanUse;
    }

    /// <summary>
    /// Returns true only when both a room and a claimable item in it were found. On false the outs
    /// are Entity.Null.
    /// </summary>
    public override bool GetActivityInfo(CharacterInstance character, out Entity roomResult, out Entity itemResult)
    {
        var player = CharacterInstanceUtility.GetPlayerInstance(character.Instance, ECLock.ECCharacter);
        roomResult = Entity.Null;
        itemResult = Entity.Null;
        var rooms = ECLock.ECMainRoomSpace.DistanceFromStaff.FindRooms(world: character.Instance);
        // The pooled list is returned in the finally block, so it goes back to the pool on every
        // exit path, including exceptions.
        var valid = Pool.Get<List<Entity>>();
        try
        {
            foreach (var r in rooms)
            {
                // FindRooms can yield entities without a room component, so ECRoomInstance is
                // indexed only after this check.
                if (!ECLock.ECRoom.Has(r)) continue;
                var data = new CanUseRoomData();
                if (IsRoomValid(character.Instance, ECLock.ECRoomInstance[r], ref data))
                {
                    if (data.MeetsRequirements)
                    {
                        valid.Add(r);
                    }
                    else
                    {
                        UpdateMissingRequirements();
                    }
                }
            }

            // Sentinel distance. A path of 999999 or more is never chosen, and target then stays
            // Entity.Null.
            var closestDistance = 999999.0f;
            var target = Entity.Null;
            foreach (var v in valid)
            {
                var position = character.Position;
                var distance = CharacterInstanceUtility.CalculatePathDistance(character.Instance, v, position);
                player.ActivityLogger.LogSafe($"[{nameof(PersonalGoal_Room)}] {character.Name} distance from {ECLock.ECRoom[v].SafeUINameText(v)} is {distance} (out of {valid.Count} rooms)");
                // A strict less-than means the first room reached wins a tie.
                if (distance < closestDistance)
                {
                    target = v;
                    closestDistance = distance;
                }
            }

            // When no room was valid, target is Entity.Null, this lookup fails and the method
            // returns false.
            if (JALTETORManager.ECRoom.TryGetBufferReadOnly(target, out var useRoomBuffer))
            {
                foreach (var useRoomData in useRoomBuffer)
                {
                    if (!ECLock.ECResourceItem.Has(useRoomData.ResourceItem))
                        continue;
                    if (!ECLock.ECResourceItemParent.Has(useRoomData.ResourceItem))
                        continue;

                    // The loop does not stop on a match, so the last claimable item in the buffer
                    // is the one kept.
                    if (ItemUtility.CanClaimItem(ECLock.ECRoomSpace, useRoomData.ResourceItem, character.Instance))
                    {
                        roomResult = target;
                        itemResult = useRoomData.ResourceItem;
                    }
                }
            }

            // Both results are set together, so either check is enough, but both are kept.
            return roomResult != Entity.Null && itemResult != Entity.Null;
        }
        finally
        {
            Pool.Return(ref valid);
        }
    }

    /// <summary>
    /// Gaze Action for doing this personal goal. Called by the gaze system directly.
    /// </summary>
    public override bool Update(ECRoomOccupant ecRoomOccupant)
    {
        // Same guard sequence as PersonalGoal_Job.Update. The two copies must be kept in step.
        var character = JALTETOR.QualificationSystem.CharacterInstance.Create(ecRoomOccupant.CharacterEntity, ECLock.ECCharacterInstance).CharacterInstance;
        var player = CharacterInstanceUtility.GetPlayerInstance(character.Instance, ECLock.ECCharacter);

        // Only player 1 can send a character
        if (JALTETOR.JALTETORManager.Instance.NetworkMode != NetworkMode.PlayerHost || player.PlayerNumber != 0) return false;

        // No goal, nothing to do
        if (!GetComponent(character.Instance, out ECPersonalGoal personalGoalComponent) || personalGoalComponent.Goal == null || personalGoalComponent.Goal != this) return false;

        // Require at least a UseRoom state or the character can get really confused / switch segments and act like
        // they fell
        if (!ECLock.ECStateData.TryGet(character.Instance, out var stateData) || stateData.Current != (int)EInstanceState.UseRoom) return false;

        // Track which goal we're doing as we sim / serialize
        if (!Gestalt.PersonalGoals.ContainsKey(character.GetRef()))
        {
            // This toggles: a second call for the same character removes the entry instead of
            // refreshing it, so an even number of calls leaves nothing tracked.
            Gestalt.PersonalGoals[character.GetRef()] = this;
        }
        else
        {
            Gestalt.PersonalGoals.Remove(character.GetRef());
        }

        // Get room info for this goal. Contextually should be cached but no garauntee it is
        if (!GetActivityInfo(character, out var room, out var item)) return false;

        // If we can't set the destination, that means the item or room is missing
        if (!JALTETORManager.GOOSEPathAgent.SetRoomSpaceDestination(JALTETORManager.ECSimulationSingleton, character.Instance, room, item))
            return false;

        // Roll it onto the list
        if (ECLock.ECOrder.HasBuffer(character.Instance))
        {
            var orders = ECLock.ECOrder.GetBufferReadOnly(character.Instance);
            // At most one UseRoom order is queued, so repeated gaze updates never stack
            // duplicates.
            if (!orders.Any(x => x.UseRoom))
            {
                ECLock.ECOrder.GetBuffer(character.Instance).Add(new Order
                {
                    UseRoom = true
                });
            }
        }

        // And it is eventually completed in IsComplete, which is the same pattern as jobs, because we don't know when the desired goods get to the room
        return true;
    }

    /// <summary>
    /// Currently does nothing, so rooms that fail requirements record nothing.
    /// </summary>
    private void UpdateMissingRequirements()
    {
    }
}
#endregion

#region job
public partial class PersonalGoal_Job : PersonalGoal
{
    public override PersonalGoalDefinition Definition => _definition;
    public override AssetReferenceAtlasedSprite MissingItemIcon => null;
    public override string MissingItemText => null;
    public override int MissingItemCost => 0;
    public override int MissingItemKudosh => 0;
    public override AssetReferenceAtlasedSprite MissingRoomIcon => null;
    public override string MissingRoomText => null;
    public StaffJobDefinition Job => _definition.Job;
    public int NumComplete = 0;
    /// <summary>
    /// Adding 0.0f forces float division. For example, 2 of 5 gives 0.4, while integer division
    /// would give 0. A Job.Count of zero gives infinity or NaN.
    /// </summary>
    public override float ProgressPercent => (NumComplete + 0.0f) / Job.Count;
    private PersonalGoal_JobDefinition _definition;

    /// <summary>
    /// Cleanup event subscriptions.
    /// </summary>
    public override void Destroy()
    {
        // The handler must be removed here, or the event keeps this goal alive and it keeps
        // counting.
        JALTETOR.StaffJobEvents.JobComplete.Event -= OnJobComplete;
    }

    private void OnJobComplete(StaffJobEvents.JobComplete e)
    {
        // The MarkedForDeletion check stops completions that arrive between removal and Destroy
        // from being counted.
        if (e.Definition == Job && MarkedForDeletion == false)
        {
            NumComplete++;
        }
    }

    /// <summary>
    /// Gaze Action for doing this personal goal. Called by the gaze system directly.
    /// </summary>
    public override bool Update(ECRoomOccupant ecRoomOccupant)
    {
        var character = JALTETOR.QualificationSystem.CharacterInstance.Create(ecRoomOccupant.CharacterEntity, ECLock.ECCharacterInstance).CharacterInstance;
        var player = CharacterInstanceUtility.GetPlayerInstance(character.Instance, ECLock.ECCharacter);

        // Only player 1 can send a character
        if (JALTETOR.JALTETORManager.Instance.NetworkMode != NetworkMode.PlayerHost || player.PlayerNumber != 0) return false;

        // No goal, nothing to do
        if (!GetComponent(character.Instance, out ECPersonalGoal personalGoalComponent) || personalGoalComponent.Goal == null || personalGoalComponent.Goal != this) return false;

        // Require at least a UseRoom state or the character can get really confused / switch segments and act like
        // they fell
        if (!ECLock.ECStateData.TryGet(character.Instance, out var stateData) || stateData.Current != (int)EInstanceState.UseRoom) return false;

        // Track which goal we're doing as we sim / serialize
        if (!Gestalt.PersonalGoals.ContainsKey(character.GetRef()))
        {
            Gestalt.PersonalGoals[character.GetRef()] = this;
        }
        else
        {
            Gestalt.PersonalGoals.Remove(character.GetRef());
        }

        // Get room info for this goal. Contextually should be cached but no garauntee it is
        if (!GetActivityInfo(character, out var room, out var item)) return false;

        // If we can't set the destination, that means the item or room is missing
        if (!JALTETORManager.GOOSEPathAgent.SetRoomSpaceDestination(JALTETORManager.ECSimulationSingleton, character.Instance, room, item))
            return false;

        // Roll it onto the list
        if (ECLock.ECOrder.HasBuffer(character.Instance))
        {
            var orders = ECLock.ECOrder.GetBufferReadOnly(character.Instance);
            if (!orders.Any(x => x.UseRoom))
            {
                ECLock.ECOrder.GetBuffer(character.Instance).Add(new Order
                {
                    UseRoom = true
                });
            }
        }

        // And it is eventually completed in IsComplete, because we don't know when the desired goods get to the room
        return true;
    }

    public override bool IsComplete()
    {
        // >= keeps the goal complete even if extra events push NumComplete past Count.
        return NumComplete >= Job.Count;
    }

    public override PersonalGoal_SaveData CreateSave()
    {
		// The save and restore hand everything to the base. NumComplete is not handled here, so it
		// survives saving only if the base stores it.
		return base.CreateSave();
    }

    public override void RestoreFromSave(PersonalGoal_SaveData saveData)
    {
		base.RestoreFromSave(saveData);
    }
}
#endregion

#region training
public partial class PersonalGoal_Training : PersonalGoal
{
    public override PersonalGoalDefinition Definition => _definition;
    public override AssetReferenceAtlasedSprite MissingItemIcon => JALTETORManager.Instance.GoodsExtensionTRAINIconSprite;
    public override string MissingItemText => _definition.Qualification.Name.GetLocalisedString();
    public override int MissingItemCost => 0;
    public override int MissingItemKudosh => 0;
    public override AssetReferenceAtlasedSprite MissingRoomIcon => null;
    public override string MissingRoomText => null;
    public int NumComplete = 0;
    public override float ProgressPercent => (NumComplete + 0.0f) / _definition.CompleteCount;

    private PersonalGoal_TrainingDefinition _definition;

    /// <summary>
    /// Cleanup event subscriptions.
    /// </summary>
    public override void Destroy()
    {
        JALTETOR.CharacterEvents.Staff.TrainingComplete.Event -= OnTrainingComplete;
    }

    /// <summary>
    /// Event subscription for `TrainingComplete`
    /// </summary>
    private void OnTrainingComplete(TrainingComplete e)
    {
        if (IsTrainingForQualification() && MarkedForDeletion == false)
        {
            // The count is not tied to a character or supply, only to ItemBehaviour's current
            // qualification at the time the event fires.
            NumComplete++;
        }
    }

    public override bool Update(ECRoomOccupant ecRoomOccupant)
    {
        // Training goals never send staff anywhere through the gaze system.
        return false;
    }

    /// <summary>
    /// Determine if the character is currently being trained for this qualification.
    /// </summary>
    /// <returns>True if similar</returns>
    private bool IsTrainingForQualification()
    {
        // False when the item gives no qualification. Matching is by the inner Qualification
        // identity, not by definition object.
        return TrainingSupply.GetQualification(ItemBehaviour, out var qualification) &&
            qualification.ID == _definition.Qualification.ID;
    }

    public override bool IsComplete()
    {
        return NumComplete >= _definition.CompleteCount;
    }

    public override PersonalGoal_SaveData CreateSave()
    {
		return base.CreateSave();
    }

    public override void RestoreFromSave(PersonalGoal_SaveData saveData)
    {
		base.RestoreFromSave(saveData);
    }
}
#endregion

#region ECPersonalGoal
/// <summary>
/// Per-character goal state. The first goal is delayed by JALTETORManager.FirstBreakGoal.
/// </summary>
public class ECPersonalGoal : IComponentData
{
    public PersonalGoal Goal;
    public int GoalsComplete;
    public int GoalsFailed;
    public float TimeUntilNextGoal;
    public float IconDisplayTime;

    /// <summary>
    /// Creates a blank personal goal components for a character
    /// </summary>
    /// <param name="character">The character being targetted</param>
    /// <returns>The ECS component requested</returns>
    public static ECPersonalGoal Create(Entity character)
    {
        // The character argument is not used. Each call returns a fresh component with no goal and
        // zeroed counters.
        return new ECPersonalGoal()
        {
            Goal = null,
            GoalsComplete = 0,
            GoalsFailed = 0,
            TimeUntilNextGoal = JALTETORManager.FirstBreakGoal,
            IconDisplayTime = 0,
        };
    }
}
#endregion
