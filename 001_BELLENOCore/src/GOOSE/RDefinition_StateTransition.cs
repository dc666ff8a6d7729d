namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a state transition hands on to the state it leads to.
    /// </summary>
    public static class RDefinition_StateTransition
    {
        /// <summary>
        /// The outcome a task reported: the transition parameter the next state reads.
        /// </summary>
        public enum EResult
        {
            None,
            TransitionParameterResult0,
            TransitionParameterResult1
        }
    }
}
