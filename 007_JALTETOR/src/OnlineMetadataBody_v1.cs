/*
 * Older metadata body with two fields; Upgrade returns null.
 */
namespace JALTETOR;

public class OnlineMetadataBody_v1 : IOnlineMetadataBody
{
    public int LastPlayedLevel;
    public bool OnlineVisibility;

    public IOnlineMetadataBody Upgrade()
    {
        return null;
    }
}
