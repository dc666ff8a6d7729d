/*
 * Asset holding what the mods manager works from: item list filters, floor and wall room-visual
 * filters, the ExcludedRoomVisualRooms integers and a floor falloff texture array.
 */
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Audio;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class ModsManagerConfig : ScriptableObjectWithID
    {
        public List<ItemsListFilter> ModItemFilters;

        public ItemsListFilterBase RoomVisualFloorFilter;
        public ItemsListFilterBase RoomVisualWallFilter;
        public int[] ExcludedRoomVisualRooms;

        public Texture2DArray FloorFalloffTextureArray;

        /// <summary> Hands this config to the mods manager. </summary>
        public System.Collections.IEnumerator Load(ModsManager modsManager)
        {
            // Being an iterator, Load runs nothing until first advanced; then it sets Config and
            // ends.
            modsManager.Config = this;
            yield break;
        }
    }
}
