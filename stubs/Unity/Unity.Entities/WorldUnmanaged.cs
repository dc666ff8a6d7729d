// Stand-in for Unity.Entities' WorldUnmanaged, not the real one: only the members this project calls.
using Unity.Core;

namespace Unity.Entities
{
    public struct WorldUnmanaged
    {
        readonly World m_World;

        internal WorldUnmanaged(World world)
        {
            m_World = world;
        }

        public EntityManager EntityManager => m_World.EntityManager;

        public TimeData Time => m_World.Time;

        public string Name => m_World.Name;

        public T GetExistingSystemManaged<T>() where T : ComponentSystemBase => m_World.GetExistingSystem<T>();
    }
}
