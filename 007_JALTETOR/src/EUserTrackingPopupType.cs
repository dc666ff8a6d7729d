namespace JALTETOR;

/// <summary>
/// The user-tracking consent popups.
/// </summary>
public enum EUserTrackingPopupType
{
	StatisticsSetting
}
