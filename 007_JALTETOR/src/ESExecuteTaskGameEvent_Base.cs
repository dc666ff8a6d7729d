using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public abstract partial class ESExecuteTaskGameEvent_Base<T, D> : ESExecuteTask<T>
        where T : struct, IEDBTaskGameEvent_Base where D : ITaskDefinition
    {
        /// <summary>
        /// One flag per system, not per task, so only the first Trigger call has any effect until
        /// it is cleared.
        /// </summary>
        protected bool _hasTriggered = false;

        protected abstract void RegisterEvents(GameEvents gameEvents);

        protected abstract void UnregisterEvents(GameEvents gameEvents);

        protected void Trigger()
        {
            if (_hasTriggered)
                return;

            _hasTriggered = true;
            TaskUtil.TriggerTaskEvents<D>(GraphsUtil.GetGraphIndexFromResult(ComponentType.CreateReadWrite<T>()), this);
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // Listening starts when the system is created, before Register runs; DeRegister
            // removes the listener.
            RegisterEvents(EntitiesGraphicsUtils.EDBSingleton.GameEvents);
        }

        protected override void UpdateAll()
        {
        }

        public override void Register()
        {
            TaskUtil.RegisterTaskEvents<D>(duringInitialize: true);
        }
        
        public override void DeRegister()
        {
            UnregisterEvents(EntitiesGraphicsUtils.EDBSingleton.GameEvents);
            TaskUtil.DeregisterTaskEvents<D>();
        }

        protected void Start(ref EDBControlTask control)
        {
            control.Start(DefinitionUID, World);
        }

        protected virtual void Tick(Entity graphEntity, ref T task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
            // Syncs control with the flag: a triggered task that is not running starts, and a
            // running task no longer triggered goes back to Undefined.
            if (Running(control.State) != task.Triggered)
            {
                if (task.Triggered)
                    Start(ref control);
                else
                    control.State = ExecutionState.Undefined;
            }

            // The transition is set again on every tick while Triggered stays true.
            if (task.Triggered && !task.TransitionWhenTrue.IsInvalid)
                transition = task.TransitionWhenTrue;
        }
    }
}
