using BELLENO.Core.Entities;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A buffer element, so several tasks share one buffer; IdxInGraph locates each.
    /// </summary>
    public interface ITaskComponent: IBufferElementData, IComponentTimer
    {
        public bool KeepRunningIfComplete { get; }
        public int IdxInGraph { get; set; }
        /// <summary>
        /// DefinitionUID pairs with ITaskDefinition.UID to link runtime data to its definition.
        /// </summary>
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Hash of the component's data layout (its type and fields), so a stored blittable built
        /// from an older layout is seen as a mismatch.
        /// </summary>
        public int VersionHash
        {
            get
            {
                var type = GetType();
                var hash = type.FullName.GetHashCode();
                foreach (var f in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                    hash = hash * 31 + (f.Name + f.FieldType.FullName).GetHashCode();
                return hash;
            }
        }
    }
    
    public interface ITaskDefinition: ITaskNode
    {

        public void              RaiseValidation(string text, GraphDefinition context, StateDefinition state, bool withRuntimeLog, Logging.LogLevel level);
        
        /// <summary>
        /// Level defaults to Warning here; RaiseValidation requires it explicitly.
        /// </summary>
        public void              RaiseValidationIfEmpty<V>(IVar<V> variable, string name, GraphDefinition context, StateDefinition state, bool withRuntimeLog, Logging.LogLevel level = Logging.LogLevel.Warning);
        public void              RaiseValidationIfNullOrEmpty<V>(IVar<V> variable, string name, GraphDefinition context, StateDefinition state, bool withRuntimeLog, Logging.LogLevel level = Logging.LogLevel.Warning);
        
        public int UID { get; }

        // A task carries no conditions or actions unless its definition gives them.
        public TaskDef Def => new TaskDef();
    }
}
