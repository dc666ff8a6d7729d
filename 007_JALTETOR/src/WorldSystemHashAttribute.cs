using System;

namespace JALTETOR
{
    /// <summary> Records the stable hash a world system is registered under. </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WorldSystemHashAttribute : Attribute
    {
        public long Hash { get; }

        public WorldSystemHashAttribute(long hash)
        {
            Hash = hash;
        }
    }
}
