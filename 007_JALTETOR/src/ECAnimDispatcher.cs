using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The animation a character is playing: which definition, with which parameter, and how far it has got.
    /// </summary>
    public struct ECAnimDispatcher : IComponentData
    {
        public int AnimDefinitionHash;
        public int ParamHash;
        public EGOperationPhase Phase;

        /// <summary>
        /// The phase of the animation when it is the one asked for; another animation still counts as in progress.
        /// </summary>
        public EGOperationPhase CurrentPhase(int animDefinitionHash, int paramHash)
        {
            return AnimDefinitionHash == animDefinitionHash && ParamHash == paramHash ? Phase : EGOperationPhase.InProgress;
        }
    }
}
