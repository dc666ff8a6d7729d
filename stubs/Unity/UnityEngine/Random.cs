// Stand-in for the Unity engine's UnityEngine.Random, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>The engine's global random numbers, over one seeded generator.</summary>
    public static class Random
    {
        [Serializable]
        public struct State
        {
            internal int m_Seed;
            internal long m_Draws;
        }

        private static System.Random s_Generator = new System.Random();
        private static State s_State = new State { m_Seed = Environment.TickCount };

        private static double Next()
        {
            s_State.m_Draws++;
            return s_Generator.NextDouble();
        }

        public static void InitState(int seed)
        {
            s_Generator = new System.Random(seed);
            s_State = new State { m_Seed = seed };
        }

        public static State state
        {
            get => s_State;
            set
            {
                s_Generator = new System.Random(value.m_Seed);
                for (long i = 0; i < value.m_Draws; i++) s_Generator.NextDouble();
                s_State = value;
            }
        }

        /// <summary>A float in [minInclusive, maxInclusive].</summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)Next() * (maxInclusive - minInclusive);

        /// <summary>An int in [minInclusive, maxExclusive); minInclusive when the range is empty.</summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive <= minInclusive) return minInclusive;
            return minInclusive + (int)(Next() * ((long)maxExclusive - minInclusive));
        }

        public static float value => (float)Next();

        public static Vector2 insideUnitCircle
        {
            get
            {
                double angle = Next() * Math.PI * 2.0;
                double radius = Math.Sqrt(Next());
                return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
            }
        }

        public static Quaternion rotation => Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f));
    }
}
