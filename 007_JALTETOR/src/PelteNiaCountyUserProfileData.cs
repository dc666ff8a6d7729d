namespace JALTETOR
{
  /// <summary>
  /// Per-user profile flags.
  /// </summary>
  public class PelteNiaCountyUserProfileData
  {
    public bool hasSeenJALTETORBlurb;

    /// <summary>
    /// The unlockables the user has already been told of.
    /// </summary>
    public readonly System.Collections.Generic.HashSet<UnlockableName> NotifiedUnlockableNames = new System.Collections.Generic.HashSet<UnlockableName>();

    public bool IsLoggedIn;

    /// <summary>
    /// The status text shown to the user.
    /// </summary>
    public string TextBody;

    /// <summary>
    /// Set when the user should be asked to sign in again.
    /// </summary>
    public bool RevivePrompt;

    public void LogOut()
    {
      IsLoggedIn = false;
    }

    /// <summary>
    /// False when the user was already told of it.
    /// </summary>
    public bool TryAddNotifiedUnlockableName(UnlockableName unlockableName) => NotifiedUnlockableNames.Add(unlockableName);

    public void ClearNotifiedUnlockableNames() => NotifiedUnlockableNames.Clear();
  }
}
