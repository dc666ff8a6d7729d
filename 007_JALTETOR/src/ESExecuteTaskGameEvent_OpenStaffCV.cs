/*
 * Execution system for open-staff-CV tasks, typed on their buffer element and authoring class. It
 * subscribes to OpenStaffCV events through RegisterEvents and drops the subscription in
 * UnregisterEvents.
 */
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

public partial class ESExecuteTaskGameEvent_OpenStaffCV : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_OpenStaffCV, TaskGameEvent_OpenStaffCV>
{
    private EStaffType _staffType;
    private bool _eventHit;

    /// <summary>
    /// Runs on the main thread without Burst, through .Run(). It matches each entity that has an
    /// ECGraph, an open-staff-CV task buffer and an EDBControlTask buffer.
    /// </summary>
    protected override void UpdateAll()
    {
        Entities
            .WithName("ESExecuteTaskGameEvent_OpenStaffCV")
            .WithoutBurst()
            .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_OpenStaffCV> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
            {
            })
            .Run();
    }

    protected void Start(Entity graphEntity, in EDBTaskGameEvent_OpenStaffCV task, ref EDBControlTask control)
    {
    }

    protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_OpenStaffCV task, ref EDBControlTask control, ref TransitionBlittable transition)
    {

    }

    protected override void RegisterEvents(GameEvents gameEvents)
    {
        // OnOpenStaffCV is the handler that UnregisterEvents later removes, so the two
        // registration methods must stay paired.
        gameEvents.AddListener<OpenStaffCV>(OnOpenStaffCV);
    }

    protected override void UnregisterEvents(GameEvents gameEvents)
    {
        gameEvents.RemoveListener<OpenStaffCV>(OnOpenStaffCV);
    }

    private void OnOpenStaffCV(OpenStaffCV e)
    {

    }
}
