/*
 * Declares a metadata body whose Upgrade returns another IOnlineMetadataBody.
 */
namespace JALTETOR
{
    public interface IOnlineMetadataBody
    {
        IOnlineMetadataBody Upgrade();
    }
}
