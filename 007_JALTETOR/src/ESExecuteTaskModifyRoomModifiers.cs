/*
 * Declares the system that executes EDBTaskModifyRoomModifiers tasks through the generic
 * ESExecuteTask base, and through ISystemPauseWithGame ties that system to the game's pause.
 */
namespace JALTETOR
{
public class ESExecuteTaskModifyRoomModifiers : global::BELLENO.Core.GOOSE.ESExecuteTask<global::JALTETOR.EDBTaskModifyRoomModifiers>, global::BELLENO.Core.ISystemPauseWithGame
{
    private global::Unity.Entities.EntityQuery _dependency;
    private global::Unity.Profiling.ProfilerMarker _profilerScheduleCC;
    protected override void UpdateAll() { }
    /// <summary>
    /// The task comes in by read-only reference, marked In, while control is passed as a writable
    /// ref.
    /// </summary>
    private static void Start(global::Unity.Entities.Entity graphEntity, [global::System.Runtime.InteropServices.In] ref global::JALTETOR.EDBTaskModifyRoomModifiers task, ref global::BELLENO.Core.GOOSE.EDBControlTask control) { }

    public static global::Unity.Entities.EntityQuery GetEntityQuery(global::Unity.Entities.ComponentSystemBase componentSystem) { return default(global::Unity.Entities.EntityQuery); }
}
}
