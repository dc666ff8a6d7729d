/*
 * Maps each material to a list of materials paired with it, with a lookup from a paired material
 * back to its key, plus a render queue value and a sub-tile character map with a bounds-checked
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets.ResourceLocators;
using BELLENO.Core.Grid;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class MaterialMap : MustCallDestroy
    {
        private Dictionary<Material, List<Material>> forwardMap = new Dictionary<Material, List<Material>>();
        private Dictionary<List<Material>, Material> reverseMap = new Dictionary<List<Material>, Material>();

        /// <summary> The render queue the mapped effect materials are drawn in. </summary>
        public int RenderQueue { get; set; }

        /// <summary> The floor's processed sub-tiles, one char per sub-tile. </summary>
        public char[,] SubTileIndexMap { get; set; }

        /// <summary> The sub-tile value at the tile's x and z; '\0' outside the map. </summary>
        public char EvaluateTile(char[,] subTiles, Vector3Int tilePosition)
        {
            if (subTiles == null || tilePosition.x < 0 || tilePosition.z < 0
                || tilePosition.x >= subTiles.GetLength(0) || tilePosition.z >= subTiles.GetLength(1))
                return '\0';
            return subTiles[tilePosition.x, tilePosition.z];
        }

        /// <summary>
        /// Duplicates are appended, not merged: Add(a, b) twice leaves a's list as [b, b]. The
        /// reverse entry is keyed by the list object itself and set once per key.
        /// </summary>
        public void Add(Material a, Material b)
        {
            if (forwardMap.TryGetValue(a, out var materialsB))
            {
                materialsB.Add(b);
            }
            else
            {
                forwardMap[a] = new List<Material> { b };
            }

            if (!reverseMap.ContainsKey(forwardMap[a]))
            {
                reverseMap[forwardMap[a]] = a;
            }
        }

        /// <summary>
        /// Scans every key in turn and returns the first whose list holds b, or null when none
        /// does.
        /// </summary>
        public Material GetBackward(Material b)
        {
            return forwardMap
            .FirstOrDefault(kvp => kvp.Value.Contains(b))
            .Key;
        }

        public Material[] GetForwardMapping()
        {
            return forwardMap.Keys.ToArray();
        }

        /// <summary>
        /// Only empties the maps; the materials themselves are not destroyed.
        /// </summary>
        public override void Destroy()
        {
            forwardMap.Clear();
            reverseMap.Clear();
        }
    }
}
