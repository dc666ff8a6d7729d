/*
 * A point in a doubly linked chain through Previous and Next that stores both a grid coordinate
 * and a world position. It has a grid-alignment call and overridable sync hooks for each of the
 * two values.
 */
using UnityEngine;
using BELLENO.Core.Grid;

namespace JALTETOR.Procedural
{
    public class NetworkPoint
    {
        private GridCoord _gridCoord;
        private Vector3 _worldPosition;
        public NetworkPoint Previous;
        public NetworkPoint Next;
        
        public GridCoord GridCoord
        {
            get => default;
        }

        public Vector3 WorldPosition
        {
            get => default;
            set
            {
            }
        }

        public void AlignToGrid()
        {
        }
        
        protected virtual void SyncWorldPosition()
        {
        }
        
        protected virtual void SyncGridCoord()
        {
        }
    }
}
