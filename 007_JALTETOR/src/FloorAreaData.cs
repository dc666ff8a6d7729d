namespace JALTETOR;

/// <summary>
/// Constants of floor areas: the build effect type id of a plot build-up.
/// </summary>
public static class FloorAreaData
{
    public const int BUILD_EFFECT_TYPE_PLOT = (int)FloorAreaWallEffectType.PlotBuildUp;
}
