using System.Collections.Generic;
using JetBrains.Annotations;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.Save;
using BELLENO.Core;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class HauntedRoomManager : IGameSystemUpdate
    {
        private Dictionary<RoomInstance, HauntedRoom> _hauntedRooms = new Dictionary<RoomInstance, HauntedRoom>();
        /// <summary>
        /// Candidate rooms for new hauntings, scanned in order by FindRoomToHaunt.
        /// </summary>
        private List<RoomInstance> _cacheRooms = new List<RoomInstance>();

        /// <summary>
        /// The manager of the running level, set when it is made and cleared when it is destroyed.
        /// </summary>
        public static HauntedRoomManager I { get; private set; }

        public ICollection<HauntedRoom> hauntings => _hauntedRooms.Values;

        public HauntedRoomManager()
        {
            I = this;
        }

        /// <summary>
        /// True when the room with the id is haunted; every character standing in a haunted room is
        /// affected by it.
        /// </summary>
        public bool IsRoomHaunted(int roomId, ECCharacterAttributes.CharacterId characterId, out HauntedRoom hauntedRoom)
        {
            foreach (KeyValuePair<RoomInstance, HauntedRoom> pair in _hauntedRooms)
            {
                if (pair.Key != null && pair.Key.ID == roomId)
                {
                    hauntedRoom = pair.Value;
                    return true;
                }
            }

            hauntedRoom = null;
            return false;
        }

        public void OnUpdate()
        {
            foreach (HauntedRoom hauntedRoom in _hauntedRooms.Values)
            {
                // Each haunting gets the frame's delta time in seconds.
                hauntedRoom.Update(Time.deltaTime);
            }
        }

        public void Destroy()
        {
            foreach (HauntedRoom hauntedRoom in _hauntedRooms.Values)
            {
                hauntedRoom.Destroy();
            }

            _hauntedRooms.Clear();

            // Clears the static only if it still points here, so destroying an older manager
            // leaves a newer one reachable.
            if (I == this)
                I = null;
        }

        private void OnRoomClose(Close e)
        {
            ReassignRoom(e.Instance);
        }

        private void OnRoomRemoved(Removed e)
        {
            ReassignRoom(e.Room);
        }

        /// <summary>
        /// Each loop removes at most one match and breaks at once, so the collection is never
        /// enumerated after it has changed. The haunting is removed from the dictionary before its
        /// Destroy runs.
        /// </summary>
        private void ReassignRoom(RoomInstance removedRoom)
        {
            foreach (RoomInstance room in _hauntedRooms.Keys)
            {
                if (room == removedRoom)
                {
                    HauntedRoom hauntedRoom = _hauntedRooms[room];

                    _hauntedRooms.Remove(room);

                    hauntedRoom.Destroy();

                    break;
                }
            }

            foreach (RoomInstance room in _cacheRooms)
            {
                if (room == removedRoom)
                {
                    _cacheRooms.Remove(room);

                    Debug.Log("Removed room from cache. New cache size: "+_cacheRooms.Count);

                    break;
                }
            }    
        }

        /// <summary>
        /// Matches definitions with ==, and returns a new list that is empty when none match.
        /// </summary>
        public List<HauntedRoom> GetHauntedRoomsOfType(HauntedRoomDefinition hauntedRoomDefinition)
        {
            List<HauntedRoom> hauntedRooms = new List<HauntedRoom>();

            foreach (HauntedRoom hauntedRoom in _hauntedRooms.Values)
            {
                if (hauntedRoom.Definition == hauntedRoomDefinition)
                {
                    hauntedRooms.Add(hauntedRoom);
                }
            }

            return hauntedRooms;
        }

        [CanBeNull]
        public HauntedRoom StartHaunting(HauntedRoomDefinition definition)
        {
            RoomInstance room = FindRoomToHaunt(definition);

            if (room == null)
            {
                return null;
            }

            // The room is added to the dictionary before StartHaunting runs, so lookups made
            // during that call already find it.
            HauntedRoom hauntedRoom = new HauntedRoom(room, definition);
            _hauntedRooms.Add(room, hauntedRoom);
            hauntedRoom.StartHaunting();

            return hauntedRoom;
        }

        public void StopHaunting(HauntedRoom hauntedRoom)
        {
            // The room is also dropped from the cache, so FindRoomToHaunt will not choose it
            // again.
            _hauntedRooms.Remove(hauntedRoom.Room);
            _cacheRooms.Remove(hauntedRoom.Room);
        }

        public bool TryGetHauntedRoom(RoomInstance room, out HauntedRoom hauntedRoom)
        {
            return _hauntedRooms.TryGetValue(room, out hauntedRoom);
        }

        /// <summary>
        /// Returns the first cached room whose type is listed in the definition and that is not
        /// already haunted, or null. For example, with RoomTypes {A, B} and a cache of [type C,
        /// haunted type B, type A], it returns the third room.
        /// </summary>
        private RoomInstance FindRoomToHaunt(HauntedRoomDefinition definition)
        {
            return _cacheRooms.Find(CanHaunt);

            bool CanHaunt(RoomInstance instance)
            {
                return System.Array.IndexOf(definition.RoomTypes, instance.RoomType) >= 0 && !_hauntedRooms.ContainsKey(instance);
            }
        }

        public void Save(ref HauntedRoomManagerSaveData saveData)
        {
            List<HauntedRoomSaveData> hauntedRooms = new List<HauntedRoomSaveData>();

            foreach (HauntedRoom hauntedRoom in _hauntedRooms.Values)
            {
                // Entries follow the dictionary's enumeration order.
                hauntedRooms.Add(hauntedRoom.Save());
            }

            saveData.Rooms = hauntedRooms.ToArray();
        }

        /// <summary>
        /// Restored hauntings are registered without calling StartHaunting: each takes its saved
        /// level, affected characters and effect states instead. Dictionary.Add throws
        /// if a room already has a haunting, so load into an empty manager.
        /// </summary>
        public void Load(in HauntedRoomManagerSaveData saveData, DefinitionsDatabase definitionsDatabase, ManagedEntityDictionary managedEntities)
        {
            foreach (HauntedRoomSaveData hauntedRoomSaveData in saveData.Rooms)
            {
                managedEntities.TryGetValue(hauntedRoomSaveData.RoomID, out RoomInstance room);
                HauntedRoomDefinition definition = definitionsDatabase.Find<HauntedRoomDefinition>(hauntedRoomSaveData.DefinitionID);

                HauntedRoom hauntedRoom = new HauntedRoom(room, definition);
                // Copied to a local because a foreach variable cannot be passed by ref.
                HauntedRoomSaveData roomSaveData = hauntedRoomSaveData;
                hauntedRoom.Load(ref roomSaveData, managedEntities);

                _hauntedRooms.Add(room, hauntedRoom);
            }
        }
    }
}
