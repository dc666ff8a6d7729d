namespace JALTETOR
{
    /// <summary>
    /// When the splat tool shows a brush's interior while placing: always, or only in debug.
    /// </summary>
    public enum LandscapeBrushShowSplatMode
    {
        Always,
        DebugOnly,
    }
}
