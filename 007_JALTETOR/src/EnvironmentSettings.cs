namespace JALTETOR;

/// <summary>
/// Settings of the environment view: the room-prestige thresholds that pick a status icon, in
/// rising order, and the icon addresses shown beside the cursor.
/// </summary>
public static class EnvironmentSettings
{
	public static float RoomPrestigeStatus_Ok = 1f;
	public static float RoomPrestigeStatus_Neat = 2f;
	public static float RoomPrestigeStatus_Tidy = 3f;
	public static float RoomPrestigeStatus_Pristine = 4f;

	public static string RoomPrestigeIconMessy = "RoomPrestigeIconMessy";
	public static string RoomPrestigeIconOk = "RoomPrestigeIconOk";
	public static string RoomPrestigeIconNeat = "RoomPrestigeIconNeat";
	public static string RoomPrestigeIconTidy = "RoomPrestigeIconTidy";
	public static string RoomPrestigeIconPristine = "RoomPrestigeIconPristine";
	public static string UpgradesIconRelevant = "UpgradesIconRelevant";
}
