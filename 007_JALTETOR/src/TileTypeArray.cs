using System;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> The tile type of each tile of a plot record, saved as a flat array. </summary>
    [Serializable]
    public class TileTypeArray
    {
        [SerializeField] private int _sizeX;
        [SerializeField] private int _sizeZ;
        [SerializeField] private EPlotTileType[] _types;

        public int SizeX => _sizeX;
        public int SizeZ => _sizeZ;

        public TileTypeArray(GridArray<EPlotTileType> types)
        {
            _sizeX = types?.Width ?? 0;
            _sizeZ = types?.Height ?? 0;
            _types = new EPlotTileType[_sizeX * _sizeZ];
            for (int x = 0; x < _sizeX; x++)
                for (int z = 0; z < _sizeZ; z++)
                    _types[z * _sizeX + x] = types[x, z];
        }

        public EPlotTileType this[int x, int z]
        {
            get => _types[z * _sizeX + x];
            set => _types[z * _sizeX + x] = value;
        }
    }
}
