/*
 * The two kinds of build room item: Default, or created FromTemplate.
 */
namespace JALTETOR.Save
{
    public enum EBuildRoomItemType
    {
        Default,
        FromTemplate
    }
}
