/*
 * Shared base for systems whose tasks react to a game event. OnCreate subscribes through the
 * subclass's RegisterEvents, and the subclass listener calls Trigger. Trigger fires once per
 * system through _hasTriggered and passes the definition type D and the graph index to TaskUtil.
 * The subclass's UpdateAll calls Tick for each task element, which aligns the control state with
 * the element's Triggered flag and yields TransitionWhenTrue. UpdateTask then copies that
 * transition onto the control only when it is valid. DeRegister removes both the listeners and the
 * task events that Register added.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using ExecutionState = JALTETOR.ETaskControlState;

namespace JALTETOR
{
    public abstract partial class ESExecuteTaskGameEvent_Base<T, D> : ESExecuteTask<T>
        where T : struct, IEDBTaskGameEvent_Base where D : ITaskDefinition
    {
        /// <summary>
        /// Set by the first Trigger and never cleared in this class, so later events on the same
        /// system do nothing.
        /// </summary>
        protected bool _hasTriggered = false;

        /// <summary>
        /// UID of the definition of the task being ticked, taken from the task at each Tick.
        /// </summary>
        protected int DefinitionUID { get; private set; }

        protected static bool Running(ETaskControlState state) => state == ETaskControlState.Running;

        protected static bool Complete(ETaskControlState state) => state == ETaskControlState.Complete;

        /// <summary>
        /// Hands the transition of the tick to the control; an invalid one leaves it alone.
        /// </summary>
        protected static void UpdateTask(ref EDBControlTask control, TransitionBlittable transition)
        {
            if (!transition.IsInvalid)
                control.Transition = transition;
        }

        /// <summary>
        /// Takes the transition the control already holds, if it leads somewhere; returns whether
        /// it did.
        /// </summary>
        protected static bool OverrideTransitionIfNeeded(ref EDBControlTask control, ref TransitionBlittable transition)
        {
            // With an invalid stored transition, the caller's transition is left untouched and
            // false is returned.
            if (control.Transition.IsInvalid)
                return false;
            transition = control.Transition;
            return true;
        }

        protected static void SetTransition(Entity graphEntity, ref ECGraph graph, TransitionBlittable transition)
        {
            SetTransition(ref transition, ref graph);
        }

        /// <summary>
        /// Delay, in seconds, before the timer-driven tick of the tasks runs.
        /// </summary>
        protected float EntityTimerWait { get; private set; }

        protected void SetEntityTimer(float wait)
        {
            EntityTimerWait = wait;
        }

        protected abstract void RegisterEvents(GameEvents gameEvents);

        protected abstract void UnregisterEvents(GameEvents gameEvents);

        protected static void RegisterEvent<E>(GameEvents gameEvents, System.Action<E> listener) where E : IGameEvent
        {
            gameEvents.AddListener(listener);
        }

        protected static void UnregisterEvent<E>(GameEvents gameEvents, System.Action<E> listener) where E : IGameEvent
        {
            gameEvents.RemoveListener(listener);
        }

        protected void Trigger()
        {
            if (_hasTriggered)
                return;

            _hasTriggered = true;
            // The graph index is looked up from the read-write component type T, and this system
            // is passed along as the source.
            TaskUtil.TriggerTaskEvents<D>(GraphsUtil.GetGraphIndexFromResult(ComponentType.CreateReadWrite<T>()), this);
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // Listeners are added here but removed only in DeRegister, so they stay attached until
            // DeRegister runs.
            RegisterEvents(EntitiesGraphicsUtils.EDBSingleton.GameEvents);
        }

        /// <summary>
        /// Empty here; subclasses override it to walk their task buffers.
        /// </summary>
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
            // Reads the DefinitionUID that Tick stores, so it is only meaningful after Tick has
            // set it for the current task.
            control.Start(DefinitionUID, World);
        }

        protected virtual void Tick(Entity graphEntity, ref T task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
            // Kept on the system so Start can pass the UID without taking the task element.
            DefinitionUID = task.DefinitionUID;
            // The control changes only when its running state disagrees with Triggered. For
            // example, Triggered true with state Complete gives false != true, so Start is called.
            // Triggered false with state Running resets the state to Undefined.
            if (Running(control.State) != task.Triggered)
            {
                if (task.Triggered)
                    Start(ref control);
                else
                    control.State = ExecutionState.Undefined;
            }

            // The transition is set only when the task is triggered and the transition is valid;
            // otherwise the caller's value is kept.
            if (task.Triggered && !task.TransitionWhenTrue.IsInvalid)
                transition = task.TransitionWhenTrue;
        }
    }
}
