/*
 * Serialized settings for bookworm spawning: a cap on how many may be in a level (default 1), a
 * spawn interval range in seconds (defaults 20 and 40), whether spawning pauses during summer
 * break, and a weighted list of bookworm definitions.
 */
using UnityEngine;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class BookwormManagerConfig : ScriptableObjectWithID
    {
        [SerializeField] private int   _maxInLevel              = 1;
        [SerializeField] private float _minSpawnTimeInSeconds   = 20;
        [SerializeField] private float _maxSpawnTimeInSeconds   = 40;
        public                   bool  PauseDuringSummerBreak;

        /// <summary>
        /// One choice in the weighted list, where Weight gives its relative share and Definition
        /// may be left null in the asset.
        /// </summary>
        [System.Serializable]
        public class WeightedEntry
        {
            public float               Weight;
            public BookwormDefinition? Definition;
        }

        [SerializeField]
        List<WeightedEntry>? _weightedList;

        public InWorldHudElement? CapturedMessagePrefab;

        public int MaxInLevel => _maxInLevel;

        /// <summary>
        /// The null-forgiving operator only silences the compiler, so this returns null if the
        /// serialized list was never assigned.
        /// </summary>
        public List<WeightedEntry> WeightedList => _weightedList!;

        List<WeightedEntry> _entryCache = new List<WeightedEntry>();
    }
}
