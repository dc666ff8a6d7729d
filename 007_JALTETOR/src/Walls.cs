/*
 * Holds a set of wall coordinates with a count, which can be cleared or refreshed from a floor
 * area and its tile attributes.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace JALTETOR
{
     public class Walls
     {
          public int Count { get; }
          public List<WallCoord> Coords { get; }
          public void Clear()
          {
          }

          public void UpdateFrom(FloorAreaInstance floorArea, TileAttributeArray tiles)
          {
          }
     }
}
