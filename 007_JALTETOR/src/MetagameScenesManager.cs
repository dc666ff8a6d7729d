/*
 * Holds two Addressables scene operation handles, a public Enabled flag and a fixed scene name,
 * and offers four coroutine entry points: two for game-mode creation and destruction, one for
 * scene loading and one for unloading. Each of the four returns null rather than an enumerator.
 */
using System.Collections;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class MetagameScenesManager : MustCallDestroy
	{
		private const string SceneName = "Metagame_NoState";

		private IAddressablesSceneOperation _metagameNotStateScene = null;
		private IAddressablesSceneOperation _metagameSeasonalAdditiveScene = null;

		public bool Enabled;

		public IEnumerator OnGameModeCreated(GameModeConfig gameModeConfig)
		{
			return null;
		}

		public IEnumerator OnGameModeDestroyed(GameModeConfig nextGameModeConfig)
		{
			return null;
		}

		public IEnumerator LoadSceneAsync()
		{
			return null;
		}

		public IEnumerator UnloadSceneAsync()
		{
			return null;
		}
	}
}
