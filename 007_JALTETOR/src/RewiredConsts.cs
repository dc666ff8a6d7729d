namespace JALTETOR
{
    /// <summary> The ids of the input map's actions. </summary>
    public static class RewiredConsts
    {
        /// <summary>
        /// These ids must match the action ids in the input map, so a change here needs the same
        /// change there.
        /// </summary>
        public static class Action
        {
            public const int Select = 0;
            public const int MenuUp = 1;
            public const int MenuDown = 2;
            public const int MenuLeft = 3;
            public const int MenuRight = 4;
            public const int MenuPrev = 5;
            public const int MenuNext = 6;
            public const int MouseWheel = 7;
            public const int RightStickVertical = 8;
        }
    }
}
