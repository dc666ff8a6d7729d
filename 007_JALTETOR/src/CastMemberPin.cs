namespace JALTETOR
{
    /// <summary>
    /// Where a cast member is pinned: the location node it stands at.
    /// </summary>
    public class CastMemberPin
    {
        public LocationNodeEntity LocationNodeEntity { get; set; }
    }
}
