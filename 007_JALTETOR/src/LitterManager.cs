/*
 * Keeps a list of relocation entries for game items and two integer counts, for relocated and
 * destroyed items. The class derives from MustCallDestroy, implements IGameSystemUpdate, and has
 * an OnUpdate hook and a Destroy override. It also has public methods for queuing items with a
 * reason, and a static lookup for a tile position.
 */
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using JALTETOR;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class LitterManager : MustCallDestroy, IGameSystemUpdate
    {
        /// <summary>
        /// Only two values exist, and each queued entry stores one of them in
        /// RelocationItem._reason.
        /// </summary>
        public enum ERelocationReason
        {
            BuildingPlacement,
            ItemPlacement
        }

        /// <summary>
        /// One entry in _relocationItems, holding the item, its reason value, a world position and
        /// a float time value.
        /// </summary>
        public class RelocationItem
        {
            public GameItemInstance _item;
            public ERelocationReason _reason;
            public Vector3 _originalWorldPosition;
            public float _timeAdded;
        }

        /// <summary>
        /// This is a static, get-only auto property with no initializer and no static constructor,
        /// so it stays at its default of false.
        /// </summary>
        public static bool IsEnabled
        {
            get;
        }

        // Fields
        private List<RelocationItem> _relocationItems; //0x18
        /// <summary>
        /// Counts kept per manager instance, not shared statically.
        /// </summary>
        private int _numRelocated; //0x20
        private int _numDestroyed; //0x24

        // Methods
        public override void Destroy()
        {

        }

        public void OnUpdate()
        {

        }

        public void CheckAddForRelocation(GameItemInstance item, ERelocationReason relocationReason)
        {
           
        }

        public void AddForRelocation(GameItemInstance item, ERelocationReason relocationReason)
        {
           
        }

        private void AddListeners()
        {
           
        }

        private void RemoveListeners()
        {
            
        }

        private void OnGameItemDestroy(BuildEvents.Build.GameItem.Destroy e)
        {
           
        }

        private void ProcessRelocationItems()
        {
           
        }

        /// <summary>
        /// Always returns false as written.
        /// </summary>
        private bool IsItemRelocatingValid()
        {
           
            return false;
        }

        private bool RelocateItem(RelocationItem relocationItem)
        {
            return false;
        }

        /// <summary>
        /// Being static, it needs no manager instance. The out position is set to the zero vector
        /// before false is returned, so callers always receive a defined value. bCheckOnNavMesh
        /// defaults to false.
        /// </summary>
        public static bool FindRandomUnoccupiedTilePositionForLitterItem(FloorAreaInstance targetFloorArea, GameItemInstance item, out Vector3 foundWorldPosition, bool bCheckOnNavMesh = false)
        {
            foundWorldPosition = default(Vector3);
            return false;
        }

        private void MoveRelocationItemTo(RelocationItem relocationItem, Vector3 worldPosition)
        {
          
        }

        private void DestroyRelocationItem(RelocationItem relocationItem)
        {

        }

        public void DebugGUI()
        {
            
        }

        public void DebugRender()
        {
           
        }
    }
}
