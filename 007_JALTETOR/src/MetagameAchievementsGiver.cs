namespace JALTETOR
{
    /// <summary>
    /// Gives the achievements earned on the metagame map.
    /// </summary>
    public class MetagameAchievementsGiver
    {
    }
}
