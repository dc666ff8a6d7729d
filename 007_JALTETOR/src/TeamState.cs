using Unity.Entities;

namespace JALTETOR
{
  /// <summary>
  /// The team entities of the team-sport match being played.
  /// </summary>
  public static class TeamState
  {
    public static Entity TeamRed;
  }
}
