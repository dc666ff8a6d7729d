namespace JALTETOR
{
    /// <summary> The world that areas and chunks belong to: its grid and what provides its chunks. </summary>
    public class AreaWorld
    {
        /// <summary> Hands out the world's chunks and the grid they are laid on. </summary>
        public class ChunkProvider
        {
            public WorldGridRead Grid;
        }

        public WorldGridRead Grid;

        public ChunkProvider ChunksProvider;
    }
}
