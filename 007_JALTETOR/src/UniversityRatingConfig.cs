/*
 * Asset with a rating decay time in years and initial ratings.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  public class UniversityRatingConfig : ScriptableObjectWithID
  {
    public float StudentRatingDecayTimeInYears;
    public EDBRatingDecayOverTime[] InitialRatings;
  }
}
