/*
 * Holds the authoring settings for the find-character task: search scope, character filter,
 * selection method, and the closest-to and store-to dynamic entities that pair with
 * EDBTaskFindCharacter.
 */
#pragma warning disable 618
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskFindCharacterDefinition : TaskDefinition<EDBTaskFindCharacter>
    {
        public NodeSearch Search;
        public CharacterFilter Filter;
        public SelectMethod Method;
        /// <summary>
        /// SerializeReference stores this field by reference, so a DynamicEntity subclass assigned
        /// here keeps its concrete type.
        /// </summary>
        [UnityEngine.SerializeReference]
        public DynamicEntity ClosestTo;
        [UnityEngine.SerializeReference]
        public DynamicEntity StoreTo;

        public override void CreateBlittable(ref EDBTaskFindCharacter element, GraphDefinition graph)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list.
        /// </summary>
        public override System.Collections.Generic.List<StaticString> GetEvents() =>
            null;

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
