namespace JALTETOR
{
    /// <summary>
    /// The categories of entities that activate on a plot (traps and the like), by category name.
    /// </summary>
    public static class EntityCategories
    {
        /// <summary>
        /// Exact, case-sensitive match on the category name. A null entity is in no category. Each
        /// name below must equal the string that entities carry.
        /// </summary>
        private static bool Is(IEntity entity, string category) => entity != null && entity.Category == category;

        public static bool IsBomb(IEntity entity) => Is(entity, "Bomb");
        public static bool IsMine(IEntity entity) => Is(entity, "Mine");
        public static bool IsSpike(IEntity entity) => Is(entity, "Spike");
        public static bool IsCannon(IEntity entity) => Is(entity, "Cannon");
        public static bool IsStunMine(IEntity entity) => Is(entity, "StunMine");
        public static bool IsSpikeTrap(IEntity entity) => Is(entity, "SpikeTrap");
        public static bool IsFireDartTrap(IEntity entity) => Is(entity, "FireDartTrap");
        public static bool IsFlameThrower(IEntity entity) => Is(entity, "FlameThrower");
        public static bool IsSpringBoard(IEntity entity) => Is(entity, "SpringBoard");
        public static bool IsMineSweeper(IEntity entity) => Is(entity, "MineSweeper");
    }
}
