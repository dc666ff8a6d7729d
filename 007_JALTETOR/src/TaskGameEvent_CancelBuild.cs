/*
 * Definition class and buffer element for the cancel-build game-event task. The class ties itself
 * to the struct through the base's type argument. The struct has the same members as the
 * valid-drag element: graph index, timer, definition UID, triggered flag and the transition taken
 * when the condition holds.
 */
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;


namespace JALTETOR;

[System.Serializable]
public class TaskGameEvent_CancelBuild : TaskGameEvent_Base<EDBTaskGameEvent_CancelBuild>
{
    /// <summary>
    /// The body is empty, so this definition adds no validation of its own.
    /// </summary>
    protected override void ValidateDataInternal(GraphDefinition context,StateDefinition state, bool withRuntimeLog)
    {

    }
}

[System.Serializable]
public struct EDBTaskGameEvent_CancelBuild : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    public bool KeepRunningIfComplete => false;

    [field: UnityEngine.SerializeField]
    [field: CreateProperty]
    public int IdxInGraph { get; set; }
    
    [field: CreateProperty]
    public float UpdateTimer { get; set; }
    
    [field: UnityEngine.SerializeField]
    [field: CreateProperty]
    public int DefinitionUID { get; set; }
    /// <summary>
    /// This is the only member here without SerializeField or CreateProperty.
    /// </summary>
    public bool Triggered { get; set; }

    [field: UnityEngine.SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }
    
}
