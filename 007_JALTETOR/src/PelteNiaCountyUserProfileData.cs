namespace JALTETOR
{
  /// <summary>
  /// Per-user profile flags.
  /// </summary>
  public class PelteNiaCountyUserProfileData
  {
    public bool hasSeenJALTETORBlurb;
  }
}
