#nullable enable

namespace JALTETOR
{
    /// <summary>
    /// Lifecycle runs Pending, Playing, Exiting, Released, Ended; None is below zero to mean no
    /// interaction.
    /// </summary>
    public enum InteractionStatus
    {
        None = -1,
        Pending = 0, // unable to run, waiting to link, or not ready to participate
        Playing = 1, // Setting up, waiting for synchronise, or actively running
        Exiting = 2, // Exit requested, we are waiting to finish syncing the exit
        Released = 3, // we wait until the exit has actually completed before we switch over
        Ended = 4
    }
}
