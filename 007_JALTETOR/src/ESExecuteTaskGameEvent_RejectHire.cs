/*
 * Runs reject-hire game-event tasks: a Reject listener, added and removed through the base class's
 * hooks, records in a field whether the rejected staff type shares any bit with the configured
 * type. Each update walks the enabled graph entities' task and control buffers on the main thread,
 * and the handler and update share state only through this system's fields.
 */
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskGameEvent_RejectHire : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_RejectHire, TaskGameEvent_RejectHire>
    {
        protected override void UpdateAll()
        {
            Entities
                .WithNone<ECEntityDisabled>()
                .ForEach((Entity graphEntity, in ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_RejectHire> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
                {
                })
                .WithoutBurst()
                .Run();
        }

        protected void Start(Entity graphEntity, in EDBTaskGameEvent_RejectHire task, ref EDBControlTask control)
        {
        }

        protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_RejectHire task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
        }

        protected override void RegisterEvents(GameEvents gameEvents)
        {
            gameEvents.AddListener<Reject>(this.OnRejected);
        }

        protected override void UnregisterEvents(GameEvents gameEvents)
        {
            gameEvents.RemoveListener<Reject>(this.OnRejected);
        }

        private void OnRejected(Reject e)
        {
            // Overwritten on every Reject, so a later non-matching rejection clears an earlier
            // hit; for example 0b0110 & 0b0010 = 0b0010, which counts as a hit.
            this._eventHit = ((e.staffType & this._staffType) != 0);
        }

        private EStaffType _staffType;

        private bool _eventHit;
    }
}
