// Stand-in for Unity.Mathematics' Random (xorshift generator), not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct Random
    {
        public uint state;

        public Random(uint seed)
        {
            state = seed;
            InitState(seed);
        }

        public void InitState(uint seed = 0x6E624EB7u)
        {
            if (seed == 0)
                throw new ArgumentException("Seed must be non-zero", nameof(seed));
            state = seed;
            NextState();
        }

        uint NextState()
        {
            uint t = state;
            state ^= state << 13;
            state ^= state >> 17;
            state ^= state << 5;
            return t;
        }

        public int NextInt() => (int)NextState() ^ -2147483648;

        /// <summary>
        /// A negative max is not rejected here, while Unity throws an ArgumentException for it when
        /// collection checks are on.
        /// </summary>
        public int NextInt(int max) => (int)(((ulong)NextState() * (ulong)max) >> 32);

        /// <summary>Uniform in [min, max); min when max is not above min.</summary>
        public int NextInt(int min, int max) => max <= min ? min : (int)((long)min + (long)(((ulong)NextState() * (ulong)((long)max - min)) >> 32));

        public float NextFloat() => (NextState() >> 9) * (1f / 8388608f);

        public float NextFloat(float max) => NextFloat() * max;

        public float NextFloat(float min, float max) => NextFloat() * (max - min) + min;

        public double NextDouble() => ((((ulong)NextState() << 32) | NextState()) >> 12) * (1.0 / 4503599627370496.0);

        public double NextDouble(double min, double max) => NextDouble() * (max - min) + min;

    }
}
