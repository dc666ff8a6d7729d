namespace JALTETOR
{
  /// <summary>
  /// The gameplay variables of one team-sport match: how many characters play, with which ball.
  /// </summary>
  public struct TeamSportCharsComponent
  {
    public int PlayingCharactersCount;
    public int BallIndex;
  }
}
