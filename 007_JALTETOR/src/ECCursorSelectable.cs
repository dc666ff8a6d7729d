#if UNITY_IOS
using Unity.IL2CPP.CompilerServices;
#endif
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif

    public struct ECCursorSelectable : IComponentData
    {
        public Vector3 worldSpacePosition;

        public CursorSelectableHitType   HitType;
        public bool                      IsSelectable;
        public bool                      IsHoldSelectable;
        public bool                      IsPickupable;
        public bool                      SelectItemPlot;
        public bool                      Hit;
        public bool                      HitPositionUpdated;
        public bool                      HitPositionFloorUpdated;
        public bool                      UseItemPositionForSelectionDistance;

        public float                     Distance;
        public float                     IgnoreWallDistance;
        public int                       Priority;

        public UnityEngine.Bounds        Collider;
        public Unity.Mathematics.float3  ColliderOffset;

        public Unity.Mathematics.float3  FloorAreaHitPosition;
        public Unity.Mathematics.float3  FloorAreaHitPositionFloor;

        public BELLENO.Core.Grid.GridDirection WallHitNormalDirection;
    }
}
