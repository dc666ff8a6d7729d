namespace JALTETOR;

/// <summary>
/// Names of shared atlas icons that rewards show.
/// </summary>
public static class IconNames
{
	public const string curiositySliceIcon = "curiositySliceIcon";
	public const string extroversionSliceIcon = "extroversionSliceIcon";
	public const string conformitySliceIcon = "conformitySliceIcon";
	public const string genuinenessSliceIcon = "genuinenessSliceIcon";
	public const string cleanlinessSliceIcon = "cleanlinessSliceIcon";
	public const string uiBoost = "uiBoost";
}
