using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Holds the game's data assets and finds one by its key.
	/// </summary>
	public class DataManager : SingletonMonoBehaviour<DataManager>
	{
		[SerializeField]
		private List<PrestigeLevelAsset> _prestigeLevels = new List<PrestigeLevelAsset>();

		public PrestigeLevelAsset GetPrestigeLevelAsset(int level)
		{
			foreach (PrestigeLevelAsset asset in _prestigeLevels)
			{
				if (asset != null && asset.Level == level)
				{
					return asset;
				}
			}
			return null;
		}
	}
}
