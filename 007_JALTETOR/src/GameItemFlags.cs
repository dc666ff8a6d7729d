using System;

namespace JALTETOR
{
    /// <summary>
    /// The build and navigation switches of a game item definition.
    /// </summary>
    [Serializable]
    public struct GameItemFlags
    {
        public bool ChangesPostTerrainShape;

        public bool CanHaveNavObstacle;

        public bool CanHaveOffMeshLink;

        public bool _bNoGround;

        public bool _bTerrainUncarvable;
    }
}
