/*
 * Asset of university level tuning: initial and max level, base and per-level XP, and point rates
 * for students, levels and rooms.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  public class UniversityLevelConfig : ScriptableObjectWithID
  {
    public int InitialLevel;
    public int MaxLevel;
    public float PerLevelXP;
    public float BaseLevelXP;
    public float BasePoints;
    public float BasePointsPerStudent;
    public float PointsPerAcademicLevel;
    public float PointsPerQualificationLevel;
    public float RoomsContributionMultiplier;
  }
}
