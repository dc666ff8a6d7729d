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
        /// No transition: a task closing with it leaves the graph's pending transition alone.
        /// </summary>
        public static readonly TransitionBlittable Null = default;

        /// <summary>
        /// Event hash of a transition that no event raises.
        /// </summary>
        public const int NotEvent = 0;

        /// <summary>
        /// True for the Null transition (nothing set).
        /// </summary>
        public bool IsInvalid => Equals(Null);

        /// <summary>
        /// The event the transition waits for, by hash.
        /// </summary>
        public int Value { get => EventHash; set => EventHash = value; }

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
