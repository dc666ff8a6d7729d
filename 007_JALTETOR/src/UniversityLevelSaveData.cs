/*
 * Saved university level, its XP and its student points.
 */
namespace JALTETOR
{
  public struct UniversityLevelSaveData
  {
    public int Level;
    public float XP;
    public float StudentPoints;
  }
}
