namespace JALTETOR;

/// <summary>
/// The network role of this program: server or client.
/// </summary>
public static class NetworkController
{
    public static bool IsServer { get; set; }
}
