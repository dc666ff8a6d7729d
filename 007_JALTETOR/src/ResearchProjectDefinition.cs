using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A research project that staff can run.
    /// </summary>
    public class ResearchProjectDefinition : ScriptableObjectWithID
    {
        public EResearchProjectType ProjectType;

        /// <summary>
        /// Days of research the project takes.
        /// </summary>
        public int TimeRequired;

        /// <summary>
        /// The perks an academic project can unlock.
        /// </summary>
        public PerkDefinition[] UnlockableRewards;

        /// <summary>
        /// Localisation term of the project's name.
        /// </summary>
        public string ItemName;

        /// <summary>
        /// Localisation term of the project's description.
        /// </summary>
        public string Description;

        /// <summary>
        /// The project's icon in the research menu.
        /// </summary>
        public UnityEngine.AddressableAssets.AssetReferenceT<UnityEngine.Sprite> Icon;

        /// <summary>
        /// The messages shown for what the player does with the project.
        /// </summary>
        public ActionMessages ActionContextUI;

        [System.Serializable]
        public class ActionMessages
        {
            /// <summary>
            /// Asks the player to confirm cancelling the project while it runs.
            /// </summary>
            public MessageDefinition OngoingMessage;
        }
    }
}
