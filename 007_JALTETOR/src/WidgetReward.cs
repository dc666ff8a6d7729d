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

		/// <summary> Shows no reward: the widget is hidden. </summary>
		public void SetNone()
		{
			gameObject.SetActive(false);
		}
	}
}
