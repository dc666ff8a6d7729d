namespace JALTETOR
{
    /// <summary>
    /// The anti-aliasing modes the video settings offer.
    /// </summary>
    public enum AAMode
    {
        Off,
        FXAA,
        SMAA,
    }
}
