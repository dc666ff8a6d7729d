/*
 * Holds the serialized settings for an interaction search in a Unity-serializable class: tag
 * filters with a multiplier, a name, an interaction to ignore and flags about it, and location
 * limits by item, floor area, or distance from an entity or position. CreateBlittable turns it
 * into an InteractionSearchBlittable by handing the whole object to that type's constructor.
 */
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class InteractionSearch : IBlittable<InteractionSearchBlittable>
    {
        public InteractionTag Tags;

        public StaticString Name;

        public float TagMultiplier;

        public InteractionTag TagsMultiplied;

        /// <summary>
        /// SerializeReference makes Unity store this field by reference, so it can hold an instance
        /// of a subclass of the declared type, or null.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Interaction Ignore;

        public bool IgnoreLastStarted;

        public bool FailIfNotBetterThanIgnore;

        public bool WithinAssignment;

        public SearchLocation Location;

        [SerializeReference]
        public DynamicEntity InItem;

        [SerializeReference]
        public DynamicEntity_Location InFloorArea;

        [SerializeReference]
        public StaticBool IncludeSubRooms;

        public InteractionSearchBlittable CreateBlittable()
        {
            return new InteractionSearchBlittable(this);
        }

        /// <summary>
        /// FormerlySerializedAs maps data saved under the given name onto this field; here that
        /// name is the same as the field name.
        /// </summary>
        [FormerlySerializedAs("WithinDistance")]
        public float WithinDistance;

        [FormerlySerializedAs("OfEntity")]
        [SerializeReference]
        public DynamicEntity OfEntity;

        [SerializeReference]
        public IVector3 OfPosition;

        private bool _hasIgnore { get {return default;}}

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
