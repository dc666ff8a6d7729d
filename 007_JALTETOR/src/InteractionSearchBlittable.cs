#nullable enable

using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Serializable counterpart of InteractionSearchParams, using blittable wrappers in place of
    /// raw entities and vectors.
    /// </summary>
    [Serializable]
    public partial struct InteractionSearchBlittable
    {
        /// <summary>
        /// Copies the search's plain settings; the entity fields are left at their defaults.
        /// </summary>
        public InteractionSearchBlittable(InteractionSearch search) : this()
        {
            Tags = search.Tags;
            TagsMultiplied = search.TagsMultiplied;
            TagMultiplier = search.TagMultiplier;
            Location = search.Location;
            WithinDistance = search.WithinDistance;
            IgnoreLastStarted = search.IgnoreLastStarted;
            OnlyBetterThanIgnore = search.FailIfNotBetterThanIgnore;
            WithinAssignment = search.WithinAssignment;
        }

        // for story involvement and DrivingAlgorithmScript
        public InteractionTag Tags;
        public int Hash;

        // temporary, for checking multiple tags/hash only at one step at a time
        public InteractionTag TagsMultiplied;
        /// <summary>
        /// Multiplier paired with TagsMultiplied.
        /// </summary>
        public float TagMultiplier;

        // location parameters
        public SearchLocation Location;

        // for checking location InItem always affected by item multiplier
        public EntityBlittable InItem;

        // for checking location InFloorArea always affected by item multiplier
        public EntityBlittable InFloorArea;

        /// <summary>
        /// Whether to include sub-rooms recursively, as in InteractionSearchParams.
        /// </summary>
        public BoolBlittable IncludeSubRooms;

        // For checking Distance from a position OR an entity - if not null, always affected by item multiplier
        public EntityBlittable DistanceCenterEntity;
        /// <summary>
        /// Used when DistanceCenterEntity is null.
        /// </summary>
        public Vector3Blittable DistanceCenterPosition; 

        /// <summary>
        /// Search radius around the distance centre.
        /// </summary>
        public float WithinDistance;

        /// <summary>
        /// Interaction to leave out of the search.
        /// </summary>
        public EntityBlittable Ignore;
        //if set this is an instruction to ignore an interaction this character has started before
        
        public bool IgnoreLastStarted;

        /// <summary>
        /// Comment below: when an ignored interaction is still best it is kept.
        /// </summary>
        public bool OnlyBetterThanIgnore;
        //if this is set and the ignored interaction is not set true in the IDsOfPreviouslyIgnored array, we stop the search - note that if a
        //previously ignored interaction is still best, it will not be ignored in this circumstance.

        public bool WithinAssignment;
    }
}
