// Stand-in for Unity.Entities' ComponentTypes, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct ComponentTypes
    {
        readonly ComponentType[] m_Types;

        public ComponentTypes(params ComponentType[] types)
        {
            m_Types = types;
        }

        public ComponentTypes(ComponentType a) : this(new[] { a })
        {
        }

        public ComponentTypes(ComponentType a, ComponentType b) : this(new[] { a, b })
        {
        }

        public int Length => m_Types?.Length ?? 0;

        public ComponentType GetComponentType(int index) => m_Types[index];
    }
}
