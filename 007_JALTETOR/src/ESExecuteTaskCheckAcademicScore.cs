/*
 * System that runs EDBTaskCheckAcademicScore elements and, through ISystemPauseWithGame, is tied
 * to game pausing. It holds an XPLevel lookup and, through ITaskBlobIndex, a dictionary of shared
 * blobs keyed by int. Start receives the graph entity, its task and control element, and a
 * transition to write, along with the XP levels.
 */
namespace JALTETOR;

/// <summary>
/// Execute Task system for <see cref="EDBTaskCheckAcademicScore"/>
/// </summary>
public class ESExecuteTaskCheckAcademicScore : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskCheckAcademicScore>, BELLENO.Core.GOOSE.ITaskBlobIndex<TaskCheckAcademicScoreBlob>, BELLENO.Core.ISystemPauseWithGame
{
    /// <summary>
    /// XPLevel lookup handed to Start by ref, so the static method can read levels without system
    /// state.
    /// </summary>
    private Unity.Entities.ComponentDataFromEntity<XPLevel> _cfeXP;

    public System.Collections.Generic.Dictionary<int, Unity.Entities.BlobAssetReference<TaskCheckAcademicScoreBlob>> SharedBlobs
    {
        get; set;
    }

    protected override void OnCreate()
    {

    }

    protected override void UpdateAll()
    {

    }

    /// <summary>
    /// Static, so it works only from its arguments; control and transition are passed by ref so
    /// that writes reach the caller's data.
    /// </summary>
    private static void Start(Unity.Entities.Entity graphEntity, in BELLENO.Core.GOOSE.ECGraph graph, in EDBTaskCheckAcademicScore task, ref BELLENO.Core.GOOSE.EDBControlTask control, ref BELLENO.Core.GOOSE.TransitionBlittable transition, ref Unity.Entities.ComponentDataFromEntity<XPLevel> xpLevels)
    {
        
    }
}
