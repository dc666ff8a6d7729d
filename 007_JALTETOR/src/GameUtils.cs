using CalviZa;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;
using static BELLENO.Core.Platform;
using I2.Loc;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR
{
	public static class GameUtils
	{
		/// <summary>
		/// Every group-selection check returns false, so single selection is the only mode these
		/// paths allow.
		/// </summary>
		public static bool IsGroupSelectionAllowed()
		{
			return false;
		}

		public static bool IsGlobalGroupSelectionAllowed()
		{
			return false;
		}
		
		public static bool IsGroupSelectionAllowedEver()
		{
			return false;
		}

		/// <summary>
		/// Returns false for any entity, including null, without reading it.
		/// </summary>
		public static bool IsEntityGroupSelectionAllowed( ManagedEntity entity )
		{
			return false;
		}
		
		public static bool IsGroupSelectModifierOn()
		{
			return false;
		}

		/// <summary>
		/// Does nothing, so the scale stays at whatever GetGameViewScale reports.
		/// </summary>
		public static void InitialiseGameViewScale()
		{
			
		}

		/// <summary>
		/// Returns zero; dividing by this scale would give infinity or NaN.
		/// </summary>
		public static float GetGameViewScale()
		{
			return 0f;
		}

		/// <summary>
		/// The number with its thousands separated by commas, e.g. 1234567 gives "1,234,567".
		/// </summary>
		public static string InsertDigitSeparators(long value)
		{
			return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Records the level and the save to load it from (null for a new game) on the level game mode the
		/// app moves to next (GameApp.SetGameMode(new LevelGameModeConfig()) first), and marks a level as loading.
		/// </summary>
		public static void SetupNewLevel(JALTETOR.Save.SaveFileHeader saveFile, LevelConfig levelConfig)
		{
			var config = (LevelGameModeConfig)App.Instance.NextGameModeConfig;
			config.LevelConfig = levelConfig;
			config.SaveFile = saveFile;
			GameState.IsLoadingLevelState = levelConfig != null || saveFile != null;
		}
	}
}
