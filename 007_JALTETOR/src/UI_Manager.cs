using BELLENO.Core.UI;

namespace JALTETOR
{
	/// <summary>
	/// The menus and HUDs of the staff screens, set by the scene that holds them.
	/// </summary>
	public static class UI_Manager
	{
		public static MenuBase Menu_ManagementOverview;

		public static HUD_Hire HUD_Hire;

		public static HUD_MostPopular HUD_TeacherHiring;

		public static HUD_MostPopular HUD_StaffHiring;

		public static HUD_MostPopular HUD_JanitorHiring;

		public static HUD_MostPopular HUD_TeacherCoaching;

		public static HUD_MostPopular HUD_AssistantCoaching;

		public static HUD_MostPopular HUD_JanitorCoaching;
	}
}
