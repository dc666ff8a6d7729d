/*
 * Holds the live state of characters in a team sport match and pairs them into fights through
 * tuples that point at a source and a target character. Each character stores its per-fight data
 * in a dictionary under the fight's UID.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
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

    /// <summary>
    /// The fight the character is in, and the fight data it keeps by fight UID.
    /// </summary>
    public TeamSportFightTuple InFightTuple;
    private readonly System.Collections.Generic.Dictionary<int, TeamSportCharComponentsData> _fightData = new System.Collections.Generic.Dictionary<int, TeamSportCharComponentsData>();

    public bool IsAlive => BELLENO.Core.Entities.ManagedEntity.Exists(Node);
    public float3 Position => Transform.Position;
    /// <summary>
    /// Reads 0 rather than throwing when Node is null.
    /// </summary>
    public int UID => Node != null ? Node.ID : 0;

    /// <summary>
    /// Returns default for a fight UID that was never set.
    /// </summary>
    public TeamSportCharComponentsData GetData(int fightUID) => _fightData.TryGetValue(fightUID, out var data) ? data : default;
    public void SetData(int fightUID, TeamSportCharComponentsData data) => _fightData[fightUID] = data;
  }

  public class TeamSportFightTuple
  {
    public int UID;
    public float Distance;
    public TeamSportCharComponents Source;
    public TeamSportCharComponents Target;
  }
}
