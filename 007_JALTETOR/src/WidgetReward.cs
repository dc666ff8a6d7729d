namespace JALTETOR
{
	public class WidgetReward : Widget
	{
		public override void Destroy()
		{
		}

		/// <summary> Text under the reward, filled with its details. </summary>
		public TMPro.TMP_Text MetadataText;

		private BELLENO.Core.Utils.LevelPrefabPool _pool;

		/// <summary> The pool the instances of this reward prefab are rented from. </summary>
		public BELLENO.Core.Utils.LevelPrefabPool GetPool()
		{
			return _pool ??= new BELLENO.Core.Utils.LevelPrefabPool(gameObject);
		}

		/// <summary> The perk reward shown; null for none. </summary>
		public PerkDataBlock Reward { get; private set; }

		public void Set(PerkDataBlock reward)
		{
			Reward = reward;
			gameObject.SetActive(true);
		}

		public void Set(PerkDefinition perk) => Set(new PerkDataBlock { PerkDefinition = perk });

		/// <summary> The course reward shown; null for none. </summary>
		public CourseReward CourseReward { get; private set; }

		public void Set(CourseReward reward)
		{
			CourseReward = reward;
			if (MetadataText != null && reward?.DisplayText != null)
				MetadataText.text = reward.DisplayText.GetLocalisedString();
			gameObject.SetActive(true);
		}

		/// <summary> Shows no reward: the widget is hidden. </summary>
		public void SetNone()
		{
			gameObject.SetActive(false);
		}
	}
}
