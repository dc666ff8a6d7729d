using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public abstract partial class ESExecuteTaskGameEvent_Base<T, D>
    {
        /// <summary>
        /// The task controls of each graph, the transitions each graph has triggered, and which
        /// graphs are disabled, as of now.
        /// </summary>
        protected BufferFromEntity<EDBControlTask> m_graphEntityBuffers => GetBufferFromEntity<EDBControlTask>(true);
        protected BufferFromEntity<EDBOutTransitionTrigger> m_triggerEntityBuffers => GetBufferFromEntity<EDBOutTransitionTrigger>();
        protected ComponentDataFromEntity<ECGraphDisabled> m_triggerEntityPropertiesLookup => GetComponentDataFromEntity<ECGraphDisabled>(true);
    }
}
