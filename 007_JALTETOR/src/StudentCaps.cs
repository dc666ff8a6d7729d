/*
 * Serializable set of three integer caps on students, one each for the low, medium and high
 * levels.
 */
using System;

namespace JALTETOR
{
    [Serializable]
    public struct StudentCaps
    {
        public int Low;
        public int Medium;
        public int High;
    }
}
