/*
 * An IGameEvent payload whose only data is a world-space Vector3 position.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor
{
    public class ItemPlacementCancelled : IGameEvent
    {
        public UnityEngine.Vector3 ItemOriginalWorldPosition;
    }
}
