using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskSetBlackboardIntDefinition : TaskDefinition<EDBTaskSetBlackboardInt>
    {
        // Search pattern (see GOOSE.SearchPattern)
        public NodeSearch Search;
        
        // The name of the variable that we want look for when we execute.
        [SerializeReference] public StaticString VariableName;
        
        // The value to set the variable with.
        [SerializeReference] public IInt SourceValue;
        
        /*
         * We use this to 'bake' the entity. The 'element' that is passed in is added as a blittable component to the
         * graph entity when the graph is instantiated.
         */
        public override void CreateBlittable(ref EDBTaskSetBlackboardInt element, GraphDefinition graph)
        {
            element.Search = Search.ToBlittable(graph);
            // A missing source value bakes IntBlittable.Zero.
            element.SourceValue = SourceValue != null ? new IntBlittable(SourceValue) : IntBlittable.Zero;
            
            // Create a 'key' for the blackboard variable as both the variable type and the name.
            int variableNameID = StaticString.GetStaticStringID(VariableName.Value);
            // Int type index, so this hash never matches a float variable that has the same name.
            TypeIndex typeIndex = TypeManager.GetTypeIndex<int>();
            element.VariableHash = AbstractBlackboardVariable.CreateVariableHash(typeIndex, variableNameID);
        }
        
        protected override void ValidateDataInternal(GraphDefinition context,
            StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);
            
            // Both a null reference and a default key are reported as a missing name.
            if (VariableName == null || VariableName.Value == default)
            {
                ValidationResults.Add(RuntimeValidation.Create(context, state, this,
                    "You must specify a variable name."));
            }
        }
    }
}
