/*
 * Additional-asset config that describes one unlockable: its identity, display text and source, a
 * linked unlockable, and the conditions that grant it, which are default ownership on each
 * platform, a transferred save, or a command-line value.
 */
using System.Collections;
using I2.Loc;
using BELLENO;

namespace JALTETOR
{
	public class UnlockableConfig : AdditionalAssetConfigBase
	{
		public override IEnumerator LoadAssets(LevelConfig levelConfig,
		                                       AnimationDefinitionDatabase animationsDatabase)
		{
			return null;
		}

		public override void UnloadAssets(LevelConfig levelConfig,
		                                  AnimationDefinitionDatabase animationsDatabase)
		{
		}

		public UnlockableName UnlockableName;
		public LocalizedString DisplayName;
		public FloorAreaVisualOverrideDatabase GlobalFloorAreaVisualOverrideDatabase;
		public UnlockableSource Source;
		public UnlockableName LinkedUnlockable;
		/// <summary>
		/// One default-ownership flag per platform, each a separate public field.
		/// </summary>
		public bool OwnedByDefault_NoDRM;
		public bool OwnedByDefault_Standalone;
		public bool OwnedByDefault_PS4;
		public bool OwnedByDefault_PS5;
		public bool OwnedByDefault_XboxOne;
		public bool OwnedByDefault_XboxSeries;
		public bool OwnedByDefault_Switch;
		public bool UnlockIfSaveTransferred;
		public string UnlockedWithCommandLine;
	}
}
