namespace JALTETOR
{
    /// <summary>
    /// How campus levels progress: the lowest and highest value each level covers.
    /// </summary>
    public class CampusProgression
    {
        /// <summary>
        /// The value at which each level starts, level 1 first.
        /// </summary>
        public int[] LevelFloors = new int[0];

        public int GetLevelFloor(int level) => level >= 1 && level <= LevelFloors.Length ? LevelFloors[level - 1] : 0;

        /// <summary>
        /// The value at which the next level starts; the level's own floor for the last level.
        /// </summary>
        public int GetLevelCap(int level) => level >= 1 && level < LevelFloors.Length ? LevelFloors[level] : GetLevelFloor(level);
    }
}
