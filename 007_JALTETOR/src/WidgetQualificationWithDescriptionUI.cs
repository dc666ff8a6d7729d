namespace JALTETOR
{
	public class WidgetQualificationWithDescriptionUI : Widget
	{
		public UnityEngine.Sprite Icon { get; private set; }

		public BELLENO.Core.Localisation.LocalisedString Title { get; private set; }

		public System.Func<string> Qualification { get; private set; }

		public System.Func<string> Description { get; private set; }

		public void Initialise(UnityEngine.Sprite icon, BELLENO.Core.Localisation.LocalisedString title, System.Func<string> qualification, System.Func<string> description, bool showTooltip)
		{
			Icon = icon;
			Title = title;
			Qualification = qualification;
			Description = description;
		}

		public override void Destroy()
		{
		}
	}
}
