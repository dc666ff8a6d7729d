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
    }
}
