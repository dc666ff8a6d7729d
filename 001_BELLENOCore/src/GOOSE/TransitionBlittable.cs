using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TransitionBlittable
    {
        [SerializeField] public int StateToIndex;
        [SerializeField] public int ID;
        [SerializeField] public int EventHash;
        [SerializeField] public int StateFrom;
        [SerializeField] public bool IsHidden;
        [SerializeField] public float Weight;

        /// <summary>
        /// Which of its task's outcomes the transition stands for (the task's own transition enum).
        /// </summary>
        public int TransitionType;

        /// <summary>
        /// The event the graph's queue holds next, to be started by the task that acts on it; null
        /// when none is queued.
        /// </summary>
        public static PendingEvent t(ECEventQueue queue)
        {
            return queue != null && queue.TriggerQueue.Count > 0 ? new PendingEvent(queue, queue.TriggerQueue.Peek()) : null;
        }

        /// <summary>
        /// The outcome the task reported, handed on to the target state.
        /// </summary>
        public RDefinition_StateTransition.EResult result;

        /// <summary>
        /// The bool variables (0 to 31) the transition sets as it is taken, one bit each.
        /// </summary>
        public int VariablesSet;

        /// <summary>
        /// Whether a task that started moves its graph on to its next step (Next) or leaves it on
        /// the current one, and how the step is entered.
        /// </summary>
        public enum ETrack { Current, Next }

        public enum EMode { None, Activating }

        public ETrack Track;

        public EMode Mode;

        public bool this[int variable]
        {
            get => (VariablesSet & (1 << variable)) != 0;
            set => VariablesSet = value ? VariablesSet | (1 << variable) : VariablesSet & ~(1 << variable);
        }

        /// <summary>
        /// No transition: a task closing with it leaves the graph's pending transition alone.
        /// </summary>
        public static readonly TransitionBlittable Null = default;

        /// <summary>
        /// What the transition changes in the target state (null for none), and the mask built from it.
        /// </summary>
        public TransitionTarget Target;
        public BlittableMask Mask;

        /// <summary>
        /// The name of the state the transition leads to, as authored; empty for none.
        /// </summary>
        public Unity.Collections.FixedString64Bytes ToStateDefinitionName;

        /// <summary>
        /// Fills this transition from the authored one, between the given state indices.
        /// </summary>
        public void CreateBlittableFrom(int stateFrom, int stateToIndex, TransitionDefinition transition)
        {
            ID = transition.ID;
            StateFrom = stateFrom;
            StateToIndex = stateToIndex;
            EventHash = transition.Event.GetStableHash();
            IsHidden = transition.Hidden;
        }

        /// <summary>
        /// Whether the graph holds the state the transition names.
        /// </summary>
        public bool IsValid(GraphDefinition graph)
        {
            string name = ToStateDefinitionName.ToString();
            return graph != null && graph.States != null && graph.States.Exists(s => s.Name == name);
        }

        /// <summary>
        /// The transition as the graph runs it: the named state resolved to its index (-1 when the
        /// graph lacks it); one naming no state is returned as it is.
        /// </summary>
        public TransitionBlittable CreateBlittable(GraphDefinition graph)
        {
            string name = ToStateDefinitionName.ToString();
            if (name.Length == 0)
                return this;
            TransitionBlittable result = this;
            result.StateToIndex = graph != null && graph.States != null ? graph.States.FindIndex(s => s.Name == name) : -1;
            return result;
        }

        /// <summary>
        /// Event hash of a transition that no event raises.
        /// </summary>
        public const int NotEvent = 0;

        /// <summary>
        /// True for the Null transition (nothing set).
        /// </summary>
        public bool IsInvalid => Equals(Null);

        /// <summary>
        /// The bit of the target state (states 0 to 31); 0 for no target.
        /// </summary>
        public long Bitmask => StateToIndex >= 0 && StateToIndex < 32 ? 1L << StateToIndex : 0;

        /// <summary>
        /// Takes the graph's state success (result true) or fail transition; with no graph
        /// component on graphEntity the transition is left as it is.
        /// </summary>
        public void TransitionToDefault(Unity.Entities.Entity graphEntity, bool result)
        {
            var world = Unity.Entities.World.DefaultGameObjectInjectionWorld;
            if (world == null || !world.EntityManager.HasComponent<ECGraph>(graphEntity))
                return;
            var graph = world.EntityManager.GetComponentData<ECGraph>(graphEntity);
            this = result ? graph.TransitionOnStateSuccess : graph.TransitionOnStateFail;
        }

        /// <param name="stateToIndex">Index of the target state, -1 for none.</param>
        /// <param name="weight">Weight of this transition among those raised by the same event.</param>
        /// <param name="eventHash">Stable hash of the event that raises it.</param>
        /// <param name="eventName">The event, by name; its runtime hash must equal eventHash.</param>
        public TransitionBlittable(int stateToIndex, float weight, int eventHash, StaticString eventName)
        {
            this = default;
            StateToIndex = stateToIndex;
            Weight = weight;
            EventHash = eventHash;
        }
    }
}
