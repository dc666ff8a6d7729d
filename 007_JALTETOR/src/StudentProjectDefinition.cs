/*
 * Asset settings for a student project: display name, icon, variant part collections, whether
 * progress resets at class or year end, and tuning factors for progress, XP and level score.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  public class StudentProjectDefinition : ScriptableObjectWithID
  {
    public LocalisedString Name;
    public Sprite Icon;
    public StudentProjectPartCollection[] Variants;
    public bool ResetOnClassEnd;
    public bool ResetOnYearEnd;

    public float PerStudentProgress = 1.0f;
    public float XPBonusPerStage = 0.5f;
    public float LevelScoreFactor = 2.0f;
    public GameItemDefinition ProgessItem = null;
    public string StageCompleteEvent;

    public int SelectVariant() => default;
  }
}
