// Stand-in for Unity.Entities' ComponentTypeHandle, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct ComponentTypeHandle<T>
    {
        internal ComponentTypeHandle(bool isReadOnly, uint globalSystemVersion)
        {
            IsReadOnly = isReadOnly;
            GlobalSystemVersion = globalSystemVersion;
        }

        public bool IsReadOnly { get; }

        public uint GlobalSystemVersion { get; }

        public void Update(SystemBase system)
        {
        }
    }
}
