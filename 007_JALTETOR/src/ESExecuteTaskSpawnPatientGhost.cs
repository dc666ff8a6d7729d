/*
 * Declares the EDBTaskSpawnPatientGhost counterpart of the spawn-patient system, built on the same
 * ESExecuteTask base and ISystemPauseWithGame. Its members match that system's, with only the task
 * type changed.
 */
using System.Runtime.InteropServices;
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskSpawnPatientGhost : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskSpawnPatientGhost>, ISystemPauseWithGame
{
    EntityQuery m_Query;
    Unity.Profiling.ProfilerMarker m_Marker;

    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// Takes the same parameters as the plain spawn-patient Start, except that the task is an
    /// EDBTaskSpawnPatientGhost.
    /// </summary>
    static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskSpawnPatientGhost task, ref EDBControlTask control)
    {
    }

    protected override void OnCreateForCompiler()
    {
    }

    public static EntityQuery CreateTaskQuery(ComponentSystemBase componentSystem)
    {
        return default;
    }
}
