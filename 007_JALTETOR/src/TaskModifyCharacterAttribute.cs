/*
 * Defines a character-attribute task in two forms, together with the system that runs it.
 * TaskModifyCharacterAttribute is the serializable authoring form and names a target character, an
 * EAttribute and a StaticFloat amount. Its CreateBlittable takes an
 * EDBTaskModifyCharacterAttribute by ref along with the graph definition. That struct is the
 * runtime form, kept as a dynamic-buffer element, and ESExecuteTaskModifyCharacterAttribute is the
 * system specialised on it.
 */
namespace JALTETOR
{
[global::System.Serializable]
public class TaskModifyCharacterAttribute : global::BELLENO.Core.GOOSE.TaskDefinition<global::JALTETOR.EDBTaskModifyCharacterAttribute>
{
    /// <summary>
    /// SerializeReference stores the field by reference, so a subclass of DynamicEntity_Character
    /// keeps its concrete type when serialized.
    /// </summary>
    [global::UnityEngine.SerializeReference]
    public global::BELLENO.Core.GOOSE.DynamicEntity_Character Target;
    public global::JALTETOR.EAttribute Type;
    [global::UnityEngine.SerializeReference]
    public global::BELLENO.Core.GOOSE.StaticFloat Value;

    public override void CreateBlittable(ref global::JALTETOR.EDBTaskModifyCharacterAttribute element, global::BELLENO.Core.GOOSE.GraphDefinition graph) { }
    protected override void ValidateDataInternal(global::BELLENO.Core.GOOSE.GraphDefinition context, global::BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }
}

[global::System.Serializable]
public struct EDBTaskModifyCharacterAttribute : global::BELLENO.Core.GOOSE.ITaskComponent, global::Unity.Entities.IBufferElementData, global::BELLENO.Core.Entities.IComponentTimer
{
    /// <summary>
    /// As a buffer element this struct holds only unmanaged data, so the definition's references
    /// appear here as an EntityBlittable and a plain float.
    /// </summary>
    public global::BELLENO.Core.GOOSE.EntityBlittable Target;
    public global::JALTETOR.EAttribute Type;
    public float Value;
    public bool KeepRunningIfComplete { get => default(bool); }
    [field: global::UnityEngine.SerializeField]
    [global::Unity.Properties.CreateProperty]
    public int DefinitionUID { get; set; }
    [field: global::UnityEngine.SerializeField]
    [global::Unity.Properties.CreateProperty]
    public int IdxInGraph { get; set; }
    /// <summary>
    /// This property has no SerializeField, unlike the two ids above, so Unity.Properties exposes
    /// it but Unity does not serialize it.
    /// </summary>
    [global::Unity.Properties.CreateProperty]
    public float UpdateTimer { get; set; }
}

public class ESExecuteTaskModifyCharacterAttribute : global::BELLENO.Core.GOOSE.ESExecuteTask<global::JALTETOR.EDBTaskModifyCharacterAttribute>, global::BELLENO.Core.ISystemPauseWithGame
{
    private global::Unity.Entities.EntityQuery _dependency;
    private global::Unity.Profiling.ProfilerMarker _profilerScheduleCC;
    protected override void UpdateAll() { }
    private static void Start(global::Unity.Entities.Entity graphEntity, [global::System.Runtime.InteropServices.In] ref global::BELLENO.Core.GOOSE.ECGraph ecGraph, [global::System.Runtime.InteropServices.In] ref global::JALTETOR.EDBTaskModifyCharacterAttribute task, ref global::BELLENO.Core.GOOSE.EDBControlTask control) { }

    public static global::Unity.Entities.EntityQuery GetEntityQuery(global::Unity.Entities.ComponentSystemBase componentSystem) { return default(global::Unity.Entities.EntityQuery); }
}
}
