namespace JALTETOR;

/// <summary>
/// The add-on manager used on the Steam platform (set by GameApp once Steam is up). Ownership and
/// installation come from the platform, as in DLCManager.
/// </summary>
public class SteamDLCManager : DLCManager
{
}
