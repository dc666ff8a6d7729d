// Stand-in for Unity.Profiling's ProfilerCategory, not the real one: only the members this project calls.
namespace Unity.Profiling
{
    public readonly struct ProfilerCategory
    {
        readonly ushort m_CategoryId;

        public ProfilerCategory(ushort category)
        {
            m_CategoryId = category;
        }

        public static ProfilerCategory Render => new ProfilerCategory(0);
        public static ProfilerCategory Scripts => new ProfilerCategory(1);
        public static ProfilerCategory Memory => new ProfilerCategory(12);
    }
}
