using BELLENO.Core;

namespace JALTETOR;

public partial class SubGoal_ExpelMole
{
    /// <summary> The local player, whose networked objects are looked up by GUID. </summary>
    private Player player
    {
        get
        {
            Player.GetPlayer(0, out var localPlayer, out _);
            return localPlayer;
        }
    }
}
