namespace JALTETOR
{
	public class WidgetResearchRequirement : Widget
	{
		public override void Destroy()
		{
		}

		private BELLENO.Core.Utils.LevelPrefabPool _pool;
		private BELLENO.Core.Utils.LevelPrefabPool _poolViewOnly;

		/// <summary> The pool the instances of this prefab are rented from; view-only rows use their own. </summary>
		public BELLENO.Core.Utils.LevelPrefabPool GetPool(bool viewOnly = false)
		{
			if (viewOnly)
				return _poolViewOnly ??= new BELLENO.Core.Utils.LevelPrefabPool(gameObject);
			return _pool ??= new BELLENO.Core.Utils.LevelPrefabPool(gameObject);
		}

		public UnityEngine.UI.Slider Slider;
		public TMPro.TMP_Text ViewOnlyText;

		/// <summary> The requirement shown, and the project it belongs to. </summary>
		public ItemBlock Requirement { get; private set; }
		public ResearchProject Project { get; private set; }

		public void Set(ItemBlock requirement, ResearchProject project)
		{
			Requirement = requirement;
			Project = project;
		}

		public void SetSliderValue(float value)
		{
			if (Slider != null)
				Slider.value = value;
		}

		public void SetViewOnlyText(bool visible)
		{
			if (ViewOnlyText != null)
				ViewOnlyText.gameObject.SetActive(visible);
		}
	}
}
