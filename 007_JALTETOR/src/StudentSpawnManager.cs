namespace JALTETOR
{
    /// <summary>
    /// Spawns the students of the level; Loading is set while saved students are being restored.
    /// </summary>
    public static class StudentSpawnManager
    {
        public static bool Loading;
    }
}
