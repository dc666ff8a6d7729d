using System.Collections.Generic;

namespace JALTETOR
{
  /// <summary>
  /// Keeps the gameplay variables of the team-sport matches, by ball.
  /// </summary>
  public class TeamSportCharactersManager
  {
    /// <summary>
    /// The manager the team-sport task systems depend on.
    /// </summary>
    public static TeamSportCharactersManager Dependency { get; } = new TeamSportCharactersManager();

    private readonly Dictionary<int, TeamSportCharsComponent> _matches = new Dictionary<int, TeamSportCharsComponent>();

    /// <summary>
    /// The variables of the match played with the given ball, made on first use; the count of
    /// playing characters is updated each time.
    /// </summary>
    public TeamSportCharsComponent GetGameplayVariables(int playingCharactersCount, int ballIndex)
    {
      _matches.TryGetValue(ballIndex, out var match);
      match.BallIndex = ballIndex;
      match.PlayingCharactersCount = playingCharactersCount;
      _matches[ballIndex] = match;
      return match;
    }
  }
}
