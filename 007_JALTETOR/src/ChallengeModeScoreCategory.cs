namespace JALTETOR
{
    /// <summary>
    /// The band a challenge-mode score falls in: a fail or one of the trophies.
    /// </summary>
    public enum ChallengeModeScoreCategory
    {
        Fail,
        Bronze,
        Silver,
        Gold
    }
}
