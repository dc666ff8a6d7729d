/*
 * Runs an in-game radio as a game system with a per-frame OnUpdate. It holds a line-up of DJ
 * definitions, a list of disabled DJs, a pause flag, the current RadioShow, a duck timer with its
 * volume fraction, and a per-DJ record of shows. Listeners can subscribe to OnShowStarted and
 * OnMusicStarted, and the static BOOTSTRAP exposes the most recently constructed radio.
 */
namespace JALTETOR {
	using BELLENO.Core.Serialisation;
	using System;
	using System.Collections.Generic;
	using UnityEngine.AddressableAssets;
	using UnityEngine.ResourceManagement.AsyncOperations;
	using Random = UnityEngine.Random;

	public class Radio : BELLENO.Core.Utils.MustCallDestroy, BELLENO.Core.IGameSystemUpdate, BELLENO.Core.IGameSystem {
		private static readonly string MusicAndRadioVolume_ParamName;
		private readonly CutsceneManager _cutsceneManager;
		private RadioConfig _config;
		private RadioDJDefinition _lastDJ;
		private List<RadioDJDefinition> _djLineUp;
		private List<RadioDJDefinition> _disabledDJs;
		private bool _paused;
		private RadioShow _radioShow;
		private float _remainingDuckDuration;
		private float _currentDuckVolumeFraction;
		/// <summary>
		/// Keyed first by DJ and then by show, so it holds one integer for each DJ and show pair.
		/// </summary>
		private Dictionary<RadioDJDefinition, Dictionary<RadioShowDefinition, int>> _showHistory;
		public Action<RadioDJDefinition, RadioShowDefinition> OnShowStarted;
		public Action<MusicDefinition> OnMusicStarted;
		public MusicDefinition CurrentMusic;
		/// <summary>
		/// The radio last created, for UI that shows what it plays.
		/// </summary>
		public static Radio BOOTSTRAP { get; private set; }

		/// <summary>
		/// Every construction overwrites BOOTSTRAP, so the last radio built is the one exposed.
		/// </summary>
		public Radio() { BOOTSTRAP = this; }

		/// <summary>
		/// BOOTSTRAP is cleared only while it still points at this radio. Destroying an older radio
		/// after a newer one was built therefore leaves the newer reference in place.
		/// </summary>
		public override void Destroy() { if (BOOTSTRAP == this) BOOTSTRAP = null; }
		public void OnUpdate() { }
		public void SkipCurrentSong() { }
		public bool PlayShowByIndex(int djIndex, int showIndex) { return default; }
		public void DuckVolumeForDuration(float duration) { }
		private void PlayNextShow() { }
		private RadioDJDefinition ChooseNextDJ() { return default; }
		private RadioShowDefinition ChooseNextShow(RadioDJDefinition dj) { return default; }
		private void UpdateShowHistory(RadioDJDefinition dj, RadioShowDefinition show) { }
		public void SetAdvertFrequency(int frequency) { }
		public void SetDJEnabled(RadioDJDefinition dj, bool enable) { }
		public bool IsDJEnabled(RadioDJDefinition dj) { return default; }
		private void OnMusicEvent(MusicDefinition music) { }
		public bool IsDJTalkingOrAboutToTalk() { return default; }
		public void SetDJPaused(bool paused) { }
		public int AdvertFrequency { get; private set; }
		public List<RadioDJDefinition> DJs { get; }
		/// <summary>
		/// The DJ on air; null when none is picked.
		/// </summary>
		public RadioDJDefinition CurrentDJ { get => _lastDJ; set => _lastDJ = value; }
		/// <summary>
		/// Shows played since the last advert; restarts when the advert frequency changes.
		/// </summary>
		public int AdvertCounter { get; set; }
	}
}
