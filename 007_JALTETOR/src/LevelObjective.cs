using Unity.Entities;
using Unity.Transforms;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Profiling;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using JALTETOR.ObjectiveEvents;
using Debug = UnityEngine.Debug;
using JALTETOR;
using UnityEngine.Video;

namespace JALTETOR
{
  public class LevelObjective : Objective
  {
    /// <summary>
    /// Readonly, so the owner that receives progress and completion reports is fixed for the
    /// objective's lifetime.
    /// </summary>
    private readonly ILevelObjectiveOwner _owner;
    private ObjectiveEvents.Progressed _progressedEvent;

    /// <summary>
    /// False by default; subclasses override it to true when finishing the objective should also
    /// raise its removal.
    /// </summary>
    protected virtual bool RaiseDestroyOnComplete => false;
    public override void DestroyEntity() { }
    public void RaiseDestroy() { }
    protected override void Complete(ObjectiveCompletion completionType) { }
    public override void OnProgress() { }

    /// <summary> The category the objective is selected and pinned under. </summary>
    public ObjectiveCategory SelectableCategory { get; set; }

    /// <summary> Applies a pin request to the objective's pins. </summary>
    public void SetPinWithResult(PinRequest request, bool notify) { }

    /// <summary> A reward table with as many slots as the largest category table allows. </summary>
    public TaskRewardTableDefinition RewardTableFromSlotMax(int slotMax) => new TaskRewardTableDefinition { Slots = new RewardContainer[slotMax] };
    public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
  }
}
