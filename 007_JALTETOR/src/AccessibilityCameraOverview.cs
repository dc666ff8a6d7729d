namespace JALTETOR
{
    /// <summary>
    /// The accessibility setting that offers the camera's overview map.
    /// </summary>
    public enum AccessibilityCameraOverview
    {
        Disabled,
        Enabled
    }
}
