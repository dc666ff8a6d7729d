using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
  /// <summary>
  /// Per-character state used by the team-sport simulation. This is a class, so it is shared by
  /// reference between fight tuples.
  /// </summary>
  public class TeamSportCharComponents
  {
    public Node Node;
    public ECTransform Transform;
    public Entity Team;
    public float FightValue;
    public float3 Destination;
    public bool IsBusy;
    public int Role;
    public Entity Opponent;
    public bool HasBall;
  }

  /// <summary>
  /// A candidate pairing of two players, with the distance between them used to rank the pairing.
  /// </summary>
  public class TeamSportFightTuple
  {
    public float Distance;
    public TeamSportCharComponents Source;
    public TeamSportCharComponents Target;
  }
}
