/*
 * Events in an interaction's life; None is -1 and ReleaseIfExiting sits apart at 10.
 */
#nullable enable

namespace JALTETOR
{
    public enum InteractionEvent
    {
        None = -1,
        Start = 0,
        Released,
        End,
        ReleaseIfExiting = 10,
    }
}
