/*
 * Declares the states an objective can be in and how it ended, and the struct that saves an
 * objective. It also declares an asset type that gives an objective category a debug name and an
 * icon.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public enum ObjectiveStatus
    {
        Undiscovered,
        Unstarted,
        Active,
        Completed,
        Failed,
    }

    public enum ObjectiveCompletion
    {
        Incomplete,
        Abandoned,
        Failed,
        Successful,
        Invalid,
    }

    public struct ObjectiveSaveData
    {
        public int ID;
        public int DefinitionID;
        public ObjectiveStatus Status;
        public ObjectiveCompletion Completion;
        public bool IsVisible;
        public bool IsAccepted;
        /// <summary>
        /// Sub-goals are saved in two forms: a fixed array of base records, and a list typed by
        /// interface that can hold any implementing record type.
        /// </summary>
        public SubGoalBaseSaveData[] SubGoalsBase;
        public List<ISubGoalSaveData> SubGoals;
        public ChallengeSaveData ChallengeData;
    }

    public class ObjectiveType : ScriptableObjectWithID
    {
        public string DebugName;
        public Sprite Icon;
        /// <summary>
        /// Icon references a sprite directly, while IconReference points at an addressable atlased
        /// sprite that is loaded when needed.
        /// </summary>
        public AssetReferenceAtlasedSprite IconReference;
    }
}
