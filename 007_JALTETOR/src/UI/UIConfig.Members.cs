using BELLENO.Core.Localisation;

namespace JALTETOR.UI
{
	/// <summary>
	/// The student inspector's labels, set on the config asset.
	/// </summary>
	public partial class UIConfig
	{
		public LocalisedString Text_StudentInspector_Bar_Academic;

		public LocalisedString Text_StudentInspector_Bar_Needs;

		public LocalisedString Text_StudentInspector_Bar_HouseAndHome;

		public LocalisedString Text_StudentInspector_Bar_Interests;

		public LocalisedString Text_StudentInspector_Bar_Relationships;

		public LocalisedString Text_StudentInspector_Bar_Environment;

		public LocalisedString Text_StudentInspector_Bar_ThermalComfort;

		public LocalisedString Text_StudentInspector_Bar_Prestige;

		public LocalisedString Text_StudentInspector_Stats_SatisfactionBreakActivities;

		public LocalisedString Text_StudentInspector_Stats_SatisfactionBreakSocialise;

		public LocalisedString Text_StudentInspector_Stats_SatisfactionBreakRelax;

		public LocalisedString Text_StudentInspector_Stats_SatisfactionBreakSleep;

		public LocalisedString Text_StudentInspector_Stats_FreeTimeHomeClasses;

		public LocalisedString Text_StudentInspector_Stats_AccCosts;

		public LocalisedString Text_StudentInspector_FriendGroups;

		public LocalisedString Text_StudentInspector_Clubs;

		/// <summary> An inspector icon set on the config asset. </summary>
		public class IconRef
		{
			public UnityEngine.Sprite value;
		}

		public IconRef Icon_StudentInspector_FriendGroups = new IconRef();

		public IconRef Icon_StudentInspector_Clubs = new IconRef();

		public IconRef Icon_StudentInspector_Education = new IconRef();

		public IconRef Icon_StudentInspector_Challenges = new IconRef();

		/// <summary> An inspector label set on the config asset. </summary>
		public class TextRef
		{
			public string value;
		}

		public TextRef Text_StudentInspector_Education = new TextRef();

		public TextRef Text_StudentInspector_Challenges = new TextRef();

		/// <summary>
		/// The data of a bar with an icon beside it and a tooltip.
		/// </summary>
		public UIElementData<TabWidgetBar.BarConfig> GenerateBarWithIcon(TabWidgetBar.BarConfig bar, UnityEngine.Sprite icon, bool showIcon, TooltipConfig tooltip)
		{
			return new UIElementData<TabWidgetBar.BarConfig>
			{
				Data = bar,
				Icon = icon,
				ShowIcon = showIcon,
				Tooltip = tooltip
			};
		}
	}
}
