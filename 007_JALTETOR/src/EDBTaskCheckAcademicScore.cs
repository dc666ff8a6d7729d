/*
 * Buffer element for one academic-score check task on a graph entity, run by
 * ESExecuteTaskCheckAcademicScore. It pairs a shared blob reference and a target entity with the
 * definition id, graph index and update timer that ITaskComponent and IComponentTimer require.
 */
namespace JALTETOR;

/// <summary>
/// Task component run by <see cref="ESExecuteTaskCheckAcademicScore"/>
/// </summary>
[System.Serializable]
public struct EDBTaskCheckAcademicScore : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
{
    /// <summary>
    /// Data shared between tasks; the executing system keeps such references keyed by int in its
    /// SharedBlobs dictionary.
    /// </summary>
    public Unity.Entities.BlobAssetReference<TaskCheckAcademicScoreBlob> SharedJobBlob;

    public BELLENO.Core.GOOSE.EntityBlittable Target;

    public bool KeepRunningIfComplete
    {
        get
        {
            // Returns false in every case.
            return default(bool);
        }
    }

    [Unity.Properties.CreatePropertyAttribute]
    [field: UnityEngine.SerializeField]
    public int DefinitionUID
    {
        get; set;
    }

    [Unity.Properties.CreatePropertyAttribute]
    [field: UnityEngine.SerializeField]
    public int IdxInGraph
    {
        get; set;
    }

    [Unity.Properties.CreatePropertyAttribute]
    public float UpdateTimer
    {
        get; set;
    }
}
