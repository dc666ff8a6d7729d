using Unity.Entities;

namespace JALTETOR
{
  /// <summary>
  /// What a team-sport character keeps about one fight: its opponent and whether it is fighting.
  /// </summary>
  public struct TeamSportCharComponentsData
  {
    public struct State
    {
      public bool InFight;

      public void SetState(bool inFight) => InFight = inFight;
    }

    public int Opponent;
    public State FightState;
  }
}
