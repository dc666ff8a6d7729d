/*
 * Pairs an integer Min–Max range with a blittable transition value.
 */
using BELLENO.Core.GOOSE;
using Unity.Mathematics;

namespace JALTETOR
{
    public struct AcademicScoreTransition
    {
        public int Min;
        public int Max;
        public TransitionBlittable Transition;
    }
}
