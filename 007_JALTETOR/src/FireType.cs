namespace JALTETOR
{
    /// <summary> How an item comes to be on fire. </summary>
    public enum FireType
    {
        Getting,
    }
}
