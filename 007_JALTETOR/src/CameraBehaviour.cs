namespace JALTETOR
{
    /// <summary>
    /// How the top-down camera follows its target: freely, or easing back to the nearest zoom.
    /// </summary>
    public enum CameraBehaviour
    {
        Free,
        SmoothFollow
    }
}
