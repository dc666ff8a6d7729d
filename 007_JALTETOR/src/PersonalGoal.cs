/*
 * Describes one goal held by one character entity. It is an abstract base: each goal kind fills in
 * its Definition and the missing-item and missing-room members. The goal is advanced through
 * Update, which receives the character's room occupant component and returns a bool. Its state is
 * written out and read back through CreateSave and RestoreFromSave using a PersonalGoal_SaveData.
 */
using BELLENO.Core.Utils;
using UnityEngine.AddressableAssets;
using Unity.Entities;

namespace JALTETOR
{
    public abstract class PersonalGoal : MustCallDestroy
    {
        public float StartTime;
        public float Progress;

        /// <summary>
        /// Protected so that subclasses can work directly on the character and the interaction
        /// controller.
        /// </summary>
        protected Entity _character;
        protected InteractionController _interactionController;

        private float _makingProgress;
        private bool _hasMissingRequirements;

        /// <summary>
        /// Set when the goal is taken off its character, before Destroy; a goal so marked counts no
        /// more progress.
        /// </summary>
        public bool MarkedForDeletion { get; set; }

        public abstract PersonalGoalDefinition Definition { get; }

        public abstract AssetReferenceAtlasedSprite MissingItemIcon { get; }

        public abstract string MissingItemText { get; }

        public abstract int MissingItemCost { get; }

        public abstract int MissingItemKudosh { get; }

        public abstract AssetReferenceAtlasedSprite MissingRoomIcon { get; }

        public abstract string MissingRoomText { get; }

        /// <summary>
        /// Each goal kind supplies its own update step; the room occupant component passed in is
        /// its only input besides the goal's own fields.
        /// </summary>
        public abstract bool Update(ECRoomOccupant ecRoomOccupant);

        public virtual float ProgressPercent
        {
            get { return default; }
        }

        /// <summary>
        /// Protected, so only the goal and its subclasses can record progress, while
        /// NotMakingProgress below is public and takes an elapsed time.
        /// </summary>
        protected void MakeProgress()
        {
        }

        public void NotMakingProgress(float deltaTime)
        {
        }

        public bool HasMissingRequirements
        {
            get
            {
                return default;
            }
            // Only the goal and its subclasses may change this flag; all other code can only read
            // it.
            protected set
            {
            }
        }

        public float RemainingTimeInDays
        {
            get
            {
                return default;
            }
        }

        public bool IsMakingProgress
        {
            get
            {
                return default;
            }
        }

        public virtual bool IsComplete()
        {
            return default;
        }

        /// <summary>
        /// CreateSave and RestoreFromSave form a pair, so a subclass that keeps state of its own
        /// must override both for that state to survive a save.
        /// </summary>
        public virtual PersonalGoal_SaveData CreateSave()
        {
            return null;
        }

        public virtual void RestoreFromSave(PersonalGoal_SaveData saveData)
        {
        }

        public virtual int EstimateCost()
        {
            return default;
        }


    }
}
