/*
 * A blittable integer range from Min up to but not including MaxExclusive, with a transition.
 */
#nullable enable

using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public struct IntPick
    {
        public IntBlittable Min;
        public IntBlittable MaxExclusive;
        public TransitionBlittable Transition;
    }
}
