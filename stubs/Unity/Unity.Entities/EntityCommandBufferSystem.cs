// Stand-in for Unity.Entities' EntityCommandBufferSystem, not the real one: only the members this project calls.
using System.Collections.Generic;
using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>Hands out command buffers and plays them back, in order, when it updates.</summary>
    public abstract class EntityCommandBufferSystem : SystemBase
    {
        readonly List<EntityCommandBuffer> m_PendingBuffers = new List<EntityCommandBuffer>();

        public EntityCommandBuffer CreateCommandBuffer()
        {
            var buffer = new EntityCommandBuffer(Allocator.TempJob);
            m_PendingBuffers.Add(buffer);
            return buffer;
        }

        public void AddJobHandleForProducer(JobHandle producerJob)
        {
        }

        protected override void OnUpdate()
        {
            var buffers = m_PendingBuffers.ToArray();
            m_PendingBuffers.Clear();
            foreach (var buffer in buffers)
            {
                if (buffer.IsCreated && buffer.ShouldPlayback)
                    buffer.Playback(EntityManager);
                buffer.Dispose();
            }
        }

        protected override void OnDestroy()
        {
            foreach (var buffer in m_PendingBuffers)
                buffer.Dispose();
            m_PendingBuffers.Clear();
        }
    }
}
