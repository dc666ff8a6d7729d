/*
 * Holds only a version string for title data.
 */
namespace JALTETOR
{
  public class TitleDataHeader
  {
    public string Version;
  }
}
