namespace JALTETOR
{
    /// <summary>
    /// The action type whose desire the club action weighs.
    /// </summary>
    public partial class ECActionClub
    {
        public int ActionDesireType;
    }
}
