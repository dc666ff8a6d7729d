using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The entry into play: the entity that stands for the game while it is played, holding its events.
    /// </summary>
    public static class GameEnterSystem
    {
        private static Entity _playingModeGameEntity;

        /// <summary>
        /// The game's entity in the active world, made with the game's events on first use.
        /// </summary>
        public static Entity PlayingModeGameEntity
        {
            get
            {
                Unity.Entities.EntityManager entityManager = BELLENO.Core.Entities.EntityManager.Active;
                if (!entityManager.Exists(_playingModeGameEntity))
                {
                    _playingModeGameEntity = entityManager.CreateEntity();
                    entityManager.AddComponentObject(_playingModeGameEntity, GameEvents.Instance);
                }
                return _playingModeGameEntity;
            }
        }
    }
}
