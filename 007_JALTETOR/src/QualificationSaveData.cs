/*
 * Saved qualification progress: definition asset ID, level, current and total XP, and a this-year
 * level-up flag.
 */
using System;

namespace JALTETOR
{
  public struct QualificationSaveData
  {
    public Int32 QualificationDefinitionAssetID;
    public Int32 Level;
    public Single XP;
    public Single TotalXP;
    public Boolean LevelledUpThisYear;
	}
}
