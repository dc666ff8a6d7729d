namespace JALTETOR
{
    /// <summary> What an interaction search matches targets by. </summary>
    public enum SearchProperty
    {
        Room,
        Turf,
        Activity,
        WorkRoom,
        WorkNearRoom,
        WorkClosesthRoom,
        SelfstudyRoom,
        Variable,
        Subset,
        Number,
        ChanceNumber,
    }
}
