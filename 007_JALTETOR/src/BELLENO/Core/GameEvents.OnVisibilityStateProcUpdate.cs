using JALTETOR;

namespace BELLENO.Core
{
    public partial class GameEvents
    {
        /// <summary>
        /// An item's visibility state for one variant type needs updating.
        /// </summary>
        public struct OnVisibilityStateProcUpdate : IGameEvent
        {
            public EVariantType VariantType;
            public GameItemInstance Item;

            public OnVisibilityStateProcUpdate(EVariantType variantType, GameItemInstance item)
            {
                VariantType = variantType;
                Item = item;
            }

            /// <summary>
            /// Sends the event to its listeners at once.
            /// </summary>
            public static void DispatchImmediately(OnVisibilityStateProcUpdate gameEvent) => Instance.TriggerEvent(gameEvent);
        }
    }
}
