using UnityEngine;

namespace JALTETOR
{
	public partial class OverviewMenuPolicyScreen
	{
		/// <summary>
		/// The prefabs the screen spawns.
		/// </summary>
		[System.Serializable]
		private class ViewData
		{
			public GameObject PolicySliderPrefab;
		}

		[SerializeField] private ViewData _ViewData = new ViewData();
	}
}
