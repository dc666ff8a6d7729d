using System;

namespace JALTETOR
{
    /// <summary>
    /// Renders icons of game items; its Config is set per level and per customisation item.
    /// </summary>
    public class GameIconGenerator
    {
        [Serializable]
        public class Config
        {
        }
    }
}
