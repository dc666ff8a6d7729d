using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A rectangle of tiles dragged out as part of a floor area, in the area's own tile space.
    /// </summary>
    public class DragArea
    {
        public Vector2Int Min;

        public Vector2Int Size;

        public IEnumerable<Vector2Int> GetTiles()
        {
            for (int x = 0; x < Size.x; x++)
            {
                for (int y = 0; y < Size.y; y++)
                {
                    yield return new Vector2Int(Min.x + x, Min.y + y);
                }
            }
        }
    }
}
