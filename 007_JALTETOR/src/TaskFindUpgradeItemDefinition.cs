/*
 * Provides the authoring definition for the find-upgrade-item task. Through the TaskDefinition
 * base it is tied to the EDBTaskFindUpgradeItem runtime element, and it holds the item and
 * location references.
 */
namespace JALTETOR
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Unity.Mathematics;
    using Unity.Entities;
    using BELLENO.Core.GOOSE;
    
    [Serializable]
    public class TaskFindUpgradeItemDefinition : TaskDefinition<EDBTaskFindUpgradeItem>
    {
        /// <summary>
        /// SerializeReference lets Unity store a subclass instance or null here rather than only
        /// the declared type.
        /// </summary>
        [SerializeReference] public DynamicEntity_Item StoreTo;
        [SerializeReference] public DynamicEntity_Location StoreLocation;
        /// <summary>
        /// The element arrives by ref, so values written to it land in the caller's buffer element.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskFindUpgradeItem element, GraphDefinition graph)
        {
        }

        public override List<StaticString> GetEvents()
        {
            // Callers get null, not an empty list, and must check for it before iterating.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
