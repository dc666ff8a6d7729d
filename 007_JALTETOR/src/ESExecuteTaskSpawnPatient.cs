/*
 * Declares a system that runs EDBTaskSpawnPatient tasks through the generic ESExecuteTask base and
 * implements ISystemPauseWithGame. It holds an entity query and a profiler marker as fields.
 */
using System.Runtime.InteropServices;
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskSpawnPatient : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskSpawnPatient>, ISystemPauseWithGame
{
    EntityQuery m_Query;
    Unity.Profiling.ProfilerMarker m_Marker;

    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// The graph component and the task are passed as [In] ref parameters, while control is a plain
    /// ref parameter.
    /// </summary>
    static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskSpawnPatient task, ref EDBControlTask control)
    {
    }

    protected override void OnCreateForCompiler()
    {
    }

    /// <summary>
    /// Static, so a query can be built for any given system without an instance of this one.
    /// </summary>
    public static EntityQuery CreateTaskQuery(ComponentSystemBase componentSystem)
    {
        return default;
    }
}
