using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The triggered animations waiting for the animation back end: the graph, the task's place in it and its random value.
    /// </summary>
    public static class TriggerAnimUpdates
    {
        public static readonly List<(Entity Graph, int IdxInGraph, int Random)> Pending = new List<(Entity, int, int)>();

        public static void MarkForBackEnd(Entity graphEntity, int idxInGraph, int random)
        {
            Pending.Add((graphEntity, idxInGraph, random));
        }
    }
}
