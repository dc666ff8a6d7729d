/*
 * Bit flags for a tile's wall and neighbour state, one bit per fact and per direction, combined
 * with bitwise OR. Clear is the empty set, with no bit on.
 */
using System;
using System.Runtime.CompilerServices;

namespace JALTETOR
{
  [Flags]
  public enum TileAttribute
  {
    Clear = 0,
    NoWall = 1,
    IsBoundaryTile = 2,
    HasAdjacentUp = 4,
    HasAdjacentDown = 8,
    HasAdjacentLeft = 16, // 0x00000010
    HasAdjacentRight = 32, // 0x00000020
    HasAdjacentUpLeft = 64, // 0x00000040
    HasAdjacentUpRight = 128, // 0x00000080
    HasAdjacentDownLeft = 256, // 0x00000100
    HasAdjacentDownRight = 512, // 0x00000200
    HasNeighbourWallUp = 1024, // 0x00000400
    HasNeighbourWallDown = 2048, // 0x00000800
    HasNeighbourWallLeft = 4096, // 0x00001000
    HasNeighbourWallRight = 8192, // 0x00002000
    PendingDestructionUp = 16384, // 0x00004000
    PendingDestructionDown = 32768, // 0x00008000
    PendingDestructionLeft = 65536, // 0x00010000
    PendingDestructionRight = 131072, // 0x00020000
    HasSharedWallUp = 262144, // 0x00040000
    HasSharedWallDown = 524288, // 0x00080000
    HasSharedWallLeft = 1048576, // 0x00100000
    HasSharedWallRight = 2097152, // 0x00200000
    HasSharedNoExteriorWallUp = 4194304, // 0x00400000
    HasSharedNoExteriorWallDown = 8388608, // 0x00800000
    HasSharedNoExteriorWallLeft = 16777216, // 0x01000000
    HasSharedNoExteriorWallRight = 33554432, // 0x02000000
    HasNeighbourNoExteriorWallUp = 67108864, // 0x04000000
    HasNeighbourNoExteriorWallDown = 134217728, // 0x08000000
    HasNeighbourNoExteriorWallLeft = 268435456, // 0x10000000
    HasNeighbourNoExteriorWallRight = 536870912, // 0x20000000
    /// <summary>
    /// Union of the four PendingDestruction bits: 16384 + 32768 + 65536 + 131072 = 245760, so
    /// masking with it tests whether any side is pending.
    /// </summary>
    PendingDestructionAll = 245760, // 0x0003C000
    /// <summary>
    /// Union of the eight HasAdjacent bits, 4 through 512, summing to 1020; it leaves out NoWall
    /// (1) and IsBoundaryTile (2).
    /// </summary>
    HasAdjacentAll = 1020, // 0x000003FC
  }
}
