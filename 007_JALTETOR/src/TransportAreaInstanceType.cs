namespace JALTETOR
{
    /// <summary> The kind of traffic a transport area carries. </summary>
    public enum TransportAreaInstanceType
    {
        TAIT_PEDESTRIAN,
    }
}
