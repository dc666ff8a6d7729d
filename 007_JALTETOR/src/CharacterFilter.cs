/*
 * Holds inspector-serialized settings that pick characters by type, by floor area and by a
 * blackboard comparison. Both conversions to CharacterFilterBlittable return a default value, so
 * none of these settings reach the runtime struct.
 */
using System;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
    public class CharacterFilter : IBlittable<CharacterFilterBlittable>
    {
        public ECharacterType TypeFilter;

        /// <summary>
        /// SerializeReference lets Unity store a subclass of DynamicEntity_Location here, and the
        /// reference can be null.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Location WithinFloorArea;

        public bool CompareBlackboard;

        public CompareBlackboard BlackboardValue;

        public CharacterFilterBlittable CreateBlittable()
        {
            return default(CharacterFilterBlittable);
        }

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }

        /// <summary>
        /// Ignores the graph argument and returns the same default as CreateBlittable.
        /// </summary>
        public CharacterFilterBlittable ToBlittable(GraphDefinition arg0) => default;
    }
}
