using Unity.Entities;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// The instance a graph runs for: its owner reference and the system that runs it.
    /// </summary>
    public struct ECCInstance
    {
        public ECCInstanceRef Ref;
        public ComponentSystemBase ComponentSystemBase;
    }
}
