using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The room templates a level can spawn, gathered from the children of a level's room pool.
    /// </summary>
    public class SpawningSystem : BELLENO.Core.IGameSystem
    {
        private readonly List<GameObject> _roomTemplates = new List<GameObject>();

        public IReadOnlyList<GameObject> RoomTemplates => _roomTemplates;

        public void PopulateRoomTemplatesFromRoomPool(GameObject roomPool)
        {
            foreach (Transform child in roomPool.transform)
                if (!_roomTemplates.Contains(child.gameObject))
                    _roomTemplates.Add(child.gameObject);
        }

        public void Destroy() => _roomTemplates.Clear();
    }
}
