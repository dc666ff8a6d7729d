using System;
using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> Which tiles of a record's area are in use, saved as a flat array. </summary>
    [Serializable]
    public class TileArray
    {
        [SerializeField] private int _sizeX;
        [SerializeField] private int _sizeZ;
        [SerializeField] private bool[] _tiles;

        public int SizeX => _sizeX;
        public int SizeZ => _sizeZ;

        public TileArray(GridArray<bool> tiles)
        {
            _sizeX = tiles?.Width ?? 0;
            _sizeZ = tiles?.Height ?? 0;
            _tiles = new bool[_sizeX * _sizeZ];
            for (int x = 0; x < _sizeX; x++)
                for (int z = 0; z < _sizeZ; z++)
                    _tiles[z * _sizeX + x] = tiles[x, z];
        }

        public bool this[int x, int z]
        {
            get => _tiles[z * _sizeX + x];
            set => _tiles[z * _sizeX + x] = value;
        }

        /// <summary> The coordinates of the tiles in use. </summary>
        public IEnumerable<GridCoord> ActiveIn2DArray
        {
            get
            {
                for (int x = 0; x < _sizeX; x++)
                    for (int z = 0; z < _sizeZ; z++)
                        if (this[x, z])
                            yield return new GridCoord(x, z);
            }
        }
    }
}
