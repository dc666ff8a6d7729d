using System;

namespace JALTETOR
{
	/// <summary>
	/// The features that last beyond one level: the metagame keeps their state.
	/// </summary>
	public partial class GameFeatureSettings
	{
		/// <summary>
		/// Records a global dynamic feature's state in the metagame, so that later levels start with it.
		/// </summary>
		private void SetGlobalDynamicGameFeatureEnabled(Feature feature, bool bEnabled)
		{
			if (_globalDynamicFeatures == null || Array.IndexOf(_globalDynamicFeatures, feature) < 0)
				return;

			var metagame = Metagame.Instance;
			if (metagame == null)
				return;

			metagame.GlobalDynamicGameFeatures ??= new System.Collections.Generic.Dictionary<Feature, bool>();
			metagame.GlobalDynamicGameFeatures[feature] = bEnabled;
		}

		/// <summary>
		/// After a level save is restored, the features that outlive the level take the metagame's state.
		/// </summary>
		private void OnPostLevelSaveRestoreSpecialCaseFeatures()
		{
			var metagame = Metagame.Instance;
			if (metagame == null)
				return;

			if (metagame.PermanentGameFeatures != null)
			{
				foreach (var feature in metagame.PermanentGameFeatures)
					OnLevelSaveRestoreEnable(feature);
			}

			if (metagame.GlobalDynamicGameFeatures != null)
			{
				foreach (var pair in metagame.GlobalDynamicGameFeatures)
				{
					if (pair.Value)
						OnLevelSaveRestoreEnable(pair.Key);
					else
						OnLevelSaveRestoreDisable(pair.Key);
				}
			}
		}
	}
}
