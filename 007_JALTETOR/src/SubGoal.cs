using System;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine.AddressableAssets;
using static BELLENO.Core.Utils.DebugWindowManager;

namespace JALTETOR
{
    /// <summary>
    /// One step of an objective, held as a node under it. Keeps its status and completion, its
    /// texts, and the owner entity it is attached to; the typed subclass adds the definition and
    /// the save record.
    /// </summary>
    public abstract class SubGoal : Node, ISubGoal
    {
        /// <summary>
        /// Raised only when status or completion actually changes. Setting the same pair again is
        /// silent.
        /// </summary>
        public Action OnStatusChange { get; set; }

        SubGoalDefinition ISubGoal.Definition => BaseDefinition;
        /// <summary>
        /// Null here. The typed subclass returns its definition.
        /// </summary>
        protected virtual SubGoalDefinition BaseDefinition => null;

        public ObjectiveStatus Status { get; private set; }
        public ObjectiveCompletion Completion { get; private set; }
        public string Message { get; private set; }
        public string ProgressMessage { get; private set; }
        public virtual string TooltipMessage => null;
        public virtual AssetReferenceAtlasedSprite SubgoalIcon => null;

        /// <summary>
        /// Built fresh on each read from the cached texts, so it shows what the last UpdateText
        /// stored.
        /// </summary>
        public SubGoalProgressInfo ProgressInfo => new SubGoalProgressInfo
        {
            ShowProgressBar = ShowProgressBar,
            ProgressMessage = ProgressMessage,
            Message = Message
        };

        /// <summary> The sub-goal an objective discovers along with this one, if any. </summary>
        public SubGoal TargetEntity { get; protected set; }
        /// <summary>
        /// Set by Discover and cleared by Undiscover. It can differ from Status, because Discover
        /// moves Status only from Undiscovered.
        /// </summary>
        public bool IsDiscovered { get; private set; }
        public Entity Owner { get; private set; }
        /// <summary>
        /// Set by RestoreFromSave and cleared only by ResetRestoredFlag.
        /// </summary>
        protected bool Restored { get; private set; }

        /// <summary> Whether this game counts progress itself; a game played alone is its own host. </summary>
        protected bool IsHost => true;

        public abstract float CurrentProgress { get; }
        public abstract bool ShowProgressBar { get; }
        protected abstract string MessageImpl { get; }
        protected abstract string ProgressMessageImpl { get; }

        protected abstract void OnActivate();
        protected abstract void OnUpdate();
        protected abstract void OnOwnerAttached();
        protected abstract void OnOwnerDetached();

        public override void DisplayDebugLink(DebugWindow window, string prefix = "", string suffix = "") { }

        /// <summary>
        /// Restarts with the current owner. AttachToEntity detaches it first, so OnOwnerDetached
        /// then OnOwnerAttached run for the same entity.
        /// </summary>
        public void Start() => Start(Owner);

        /// <summary>
        /// OnActivate sees the new Owner and the Active status, and the text is read after it.
        /// Completion is kept, so restarting does not reset an earlier success or failure.
        /// OnStatusChange fires before OnActivate.
        /// </summary>
        public void Start(Entity owner)
        {
            AttachToEntity(owner);
            SetStatus(ObjectiveStatus.Active, Completion);
            OnActivate();
            UpdateText();
        }

        /// <summary>
        /// Only an undiscovered goal moves to Unstarted. An active or completed one keeps its
        /// status.
        /// </summary>
        public void Discover()
        {
            IsDiscovered = true;
            if (Status == ObjectiveStatus.Undiscovered)
                SetStatus(ObjectiveStatus.Unstarted, Completion);
        }

        /// <summary>
        /// Forces Undiscovered whatever the current status, even Active or Completed.
        /// </summary>
        public void Undiscover()
        {
            IsDiscovered = false;
            SetStatus(ObjectiveStatus.Undiscovered, Completion);
        }

        /// <summary>
        /// Detaching the old owner first pairs each OnOwnerAttached with an OnOwnerDetached.
        /// Passing Entity.Null only detaches.
        /// </summary>
        public void AttachToEntity(Entity owner)
        {
            if (Owner != Entity.Null)
                DetachFromEntity();
            Owner = owner;
            if (owner != Entity.Null)
                OnOwnerAttached();
        }

        public void DetachFromEntity()
        {
            // No-op when unattached, so a second call does not run OnOwnerDetached again.
            if (Owner == Entity.Null)
                return;
            OnOwnerDetached();
            // Cleared after the callback, so OnOwnerDetached still sees the owner being left.
            Owner = Entity.Null;
        }

        public void Update()
        {
            // Only active goals tick. Undiscovered, unstarted and completed ones skip both the
            // update and the text refresh.
            if (Status != ObjectiveStatus.Active)
                return;
            OnUpdate();
            UpdateText();
        }

        public override void Destroy()
        {
            // Detaches first, so OnOwnerDetached runs before the node's own teardown.
            DetachFromEntity();
            base.Destroy();
        }

        /// <summary>
        /// Both end in Completed. Only Completion tells success from failure.
        /// </summary>
        public void SetCompleted() => SetStatus(ObjectiveStatus.Completed, ObjectiveCompletion.Successful);
        public void SetFailed() => SetStatus(ObjectiveStatus.Completed, ObjectiveCompletion.Failed);

        public void ToggleRendering(bool toggle) { }

        protected void SetStatus(ObjectiveStatus status, ObjectiveCompletion completion)
        {
            if (Status == status && Completion == completion)
                return;
            // Stored before the event fires, so handlers read the new Status and Completion.
            Status = status;
            Completion = completion;
            OnStatusChange?.Invoke();
        }

        public abstract void Save(out ISubGoalSaveData data, out SubGoalBaseSaveData baseData);

        /// <summary>
        /// Status and completion are assigned directly, not through SetStatus, so OnStatusChange
        /// does not fire and OnActivate is not called. Data is restored and Restored set before
        /// attaching, so OnOwnerAttached sees both.
        /// </summary>
        public void RestoreFromSave(in ISubGoalSaveData data, in SubGoalBaseSaveData baseData, Entity owner)
        {
            Status = baseData.Status;
            Completion = baseData.Completion;
            RestoreData(data);
            Restored = true;
            AttachToEntity(owner);
            UpdateText();
        }

        protected abstract void RestoreData(ISubGoalSaveData data);

        public void ResetRestoredFlag() => Restored = false;

        public void ResetLocalisation() => UpdateText();

        /// <summary>
        /// The texts are snapshots. They change only when this runs, which Start, Update and
        /// restore do.
        /// </summary>
        public void UpdateText()
        {
            Message = MessageImpl;
            ProgressMessage = ProgressMessageImpl;
        }
    }

    /// <summary>
    /// A sub-goal built from its definition, saving its progress as a <typeparamref name="TSave"/>.
    /// </summary>
    public abstract class SubGoal<TDef, TSave> : SubGoal
        where TDef : SubGoalDefinition
        where TSave : ISubGoalSaveData
    {
        /// <summary> Progress counted toward <see cref="Target"/>. </summary>
        public sealed class Amount
        {
            public int Value;
        }

        public TDef Definition { get; }
        protected override SubGoalDefinition BaseDefinition => Definition;
        /// <summary>
        /// The reference is readonly but Value stays writable, since Amount is a class.
        /// </summary>
        protected readonly Amount CurrentAmount = new Amount();
        /// <summary>
        /// Zero unless the subclass constructor sets it.
        /// </summary>
        protected int Target { get; set; }

        protected SubGoal(TDef definition)
        {
            // Stays null when the parameterless constructor is used instead.
            Definition = definition;
        }

        protected SubGoal() { }

        public override string TooltipMessage => Definition?.TooltipMessage?.ToString();
        public override AssetReferenceAtlasedSprite SubgoalIcon => Definition?.GetSubgoalIcon();

        protected abstract ISubGoalSaveData SaveInternal();
        protected abstract void RestoreFromSaveInternal(TSave data);

        public override void Save(out ISubGoalSaveData data, out SubGoalBaseSaveData baseData)
        {
            // Status and completion go to baseData. The subclass saves only its own progress and
            // may return null.
            data = SaveInternal();
            baseData = new SubGoalBaseSaveData { Status = Status, Completion = Completion };
        }

        protected override void RestoreData(ISubGoalSaveData data)
        {
            // Data of another type, or null, is ignored, and progress keeps its current value.
            if (data is TSave save)
                RestoreFromSaveInternal(save);
        }
    }
}
