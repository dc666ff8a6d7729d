/*
 * Sides an interaction can use, from Default at zero through Left, Right, Front and Rear.
 */
#nullable enable

namespace JALTETOR
{
    public enum InteractionSide
    {
        NA = -1,
        Default = 0,
        Left,
        Right,
        Front,
        Rear
    }
}
