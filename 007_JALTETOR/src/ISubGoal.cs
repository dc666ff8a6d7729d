/*
 * Defines what a sub-goal owned by an entity must offer: discovery and undiscovery, status and
 * completion, display text, an icon and progress info. Listeners are told of status changes
 * through OnStatusChange. Its state is saved as a pair of save-data records and restored with the
 * owner entity passed in.
 */
using System;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public interface ISubGoal
    {
        Action OnStatusChange { get; set; }
        SubGoalDefinition Definition { get; }
        void Start(Entity owner);
        void Undiscover();
        void Discover();
        void AttachToEntity(Entity owner);
        void DetachFromEntity();
        void Update();
        void Destroy();

        ObjectiveStatus Status { get; }
        ObjectiveCompletion Completion { get; }
        string Message { get; }
        string ProgressMessage { get; }
        string TooltipMessage { get; }
        SubGoalProgressInfo ProgressInfo { get; }
        AssetReferenceAtlasedSprite SubgoalIcon { get; }

        void Save(out ISubGoalSaveData data, out SubGoalBaseSaveData baseData);
        void RestoreFromSave(in ISubGoalSaveData data, in SubGoalBaseSaveData baseData, Entity owner);

        void ResetRestoredFlag();

        void ResetLocalisation();
        void UpdateText();
    }
}
