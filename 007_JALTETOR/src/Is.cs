namespace JALTETOR
{
    /// <summary>
    /// Tests of which kind of career is being played.
    /// </summary>
    public static class Is
    {
        /// <summary> A career that keeps records (not the tutorial). </summary>
        public static bool MetagameRecord(Metagame metagame) => metagame != null && !MetagameTutorial(metagame);

        /// <summary> Whether the career is the tutorial: never. </summary>
        public static bool MetagameTutorial(Metagame metagame) => false;
    }
}
