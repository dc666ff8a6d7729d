namespace BELLENO.Core.GOOSE
{
    internal enum SystemEvents
    {
        // tk condition events
        Complete = 0,
        /// <summary>
        /// Values are implicit from Complete, so inserting a member renumbers every later event.
        /// </summary>
        Fail,

        // tree mutation event
        AddChild,
        RemoveChild,

        // To prematurely terminate a long-lived interaction.
        EndInteraction,
    }
}
