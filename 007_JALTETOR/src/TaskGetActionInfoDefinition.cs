/*
 * Serializable authoring definition for the "get action info" task. It holds where the room and
 * item results go, builds the runtime EDBTaskGetActionInfo element from a GraphDefinition, and
 * validates against a graph and state.
 */
using System;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    [Serializable]
    public class TaskGetActionInfoDefinition : TaskDefinition<EDBTaskGetActionInfo>
    {
        /// <summary>
        /// SerializeReference lets Unity store a subclass instance of DynamicEntity_Location,
        /// keeping its concrete type.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Location StoreRoomTo;

        [SerializeReference]
        public DynamicEntity_Item StoreItemTo;

        /// <summary>
        /// Fills the runtime element by ref, so it writes directly into the caller's buffer slot.
        /// </summary>
        public override void CreateBlittable(
            ref EDBTaskGetActionInfo element,
            GraphDefinition graph)
        {
        }

        /// <summary>
        /// The withRuntimeLog flag is passed in by the caller of this override.
        /// </summary>
        protected override void ValidateDataInternal(
            GraphDefinition context,
            StateDefinition state,
            bool withRuntimeLog)
        {
        }
    }
}
