using UnityEngine;
using JALTETOR.BuildEvents.Build;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
  /// <summary>
  /// Data asset that sets which room types, items and level range a staff training option needs.
  /// </summary>
  public class StaffTrainingDefinition : ScriptableObjectWithID
  {
    public LocalisedString Name;
    public RoomType[] RoomTypes;
    /// <summary>
    /// Plain ints, not item definitions, so the asset holds only identifiers.
    /// </summary>
    public int[] RequiredItems;
    public float ActivityScore = 0.0f;
    /// <summary>
    /// Defaults give a level range of 0 to 2 unless an asset overrides them.
    /// </summary>
    public int MinLevel = 0;
    public int MaxLevel = 2;
    public float XPRatePerSecond = 1.0f;
    public GraphDefinition Graph;
    /// <summary>
    /// Salary the staff member asks for after this training, and the fee of the course.
    /// </summary>
    public double BaseSalary;
    public long StudyCost;

    /// <summary>
    /// A money amount of this asset in whole units for the current time.
    /// </summary>
    public long GetTimeAdjustedChange( double amount ) => (long)System.Math.Round( amount );

    public bool IsValidXPLevel( int level ) => default;
    public bool HasRequiredItem( RoomInstance room, Metagame metagame ) => default;
  }
}
