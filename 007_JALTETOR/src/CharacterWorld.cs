using BELLENO.Core;

namespace JALTETOR
{
    /// <summary> The world a character is in: the game events it hears and the actions scheduled in it. </summary>
    public class CharacterWorld
    {
        public GameEvents EventSystem => GameEvents.Instance;

        public WorldScheduler WorldScheduler { get; } = new WorldScheduler();
    }
}
