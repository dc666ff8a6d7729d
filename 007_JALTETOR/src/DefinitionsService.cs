using System;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Finds instances and definition databases: items by managed-entity ID, the campus's rooms,
    /// and the databases registered with the service locator.
    /// </summary>
    public class DefinitionsService
    {
        /// <summary> The campus whose rooms are listed. </summary>
        public CampusState Campus { get; set; }

        public GameItemInstance GetGameItemInstance(int id) =>
            ManagedEntityDirectory.TryGetReference<GameItemInstance>(id, out var item) ? item : null;

        /// <summary>
        /// The character with the ID; characters are not managed entities and are not kept by ID,
        /// so none.
        /// </summary>
        public CharacterInstance GetCharacterInstance(int id) => null;

        public ReadOnlySpan<RoomInstance> GetAllRoomInstancesSpan() =>
            Campus != null ? Campus.Rooms.ToArray() : Array.Empty<RoomInstance>();

        public T GetDefinitionDatabase<T>() where T : class => ServiceLocator.Get<T>();
    }
}
