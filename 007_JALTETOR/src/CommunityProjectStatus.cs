/*
 * Community project states with fixed values: Closed 0, Open 1, Completed 2.
 */
namespace JALTETOR
{
    public enum CommunityProjectStatus
    {
        Closed = 0,
        Open = 1,
        Completed = 2,
    }
}
