using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Records which outcome a graph's task completed with, by graph entity, state task and task index.
    /// </summary>
    public static class TPComponentGraphUtils
    {
        private static readonly Dictionary<(Entity, int, int), int> _outcomes = new Dictionary<(Entity, int, int), int>();

        public static void EntityTaskOnComplete(Entity graphEntity, int stateTaskUID, int idxInGraph, int outcome)
        {
            _outcomes[(graphEntity, stateTaskUID, idxInGraph)] = outcome;
        }
    }
}
