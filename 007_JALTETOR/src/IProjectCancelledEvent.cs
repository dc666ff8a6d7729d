using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// A project of a room was cancelled.
    /// </summary>
    public interface IProjectCancelledEvent : IGameEvent
    {
        RoomInstance Room { get; }
    }
}
