/*
 * Keeps the state for music played outside levels: an enabled flag, a track index, a playlist of
 * music definitions and a timeline path. A static factory builds each manager and records it as
 * the shared Instance.
 */
namespace JALTETOR {
	using I2.Loc;
	using System.Runtime.CompilerServices;
	using Unity.Entities;
	using Unity.Mathematics;
	using UnityEngine;
	using UnityEngine.Rendering;
	using UnityEngine.ResourceManagement.AsyncOperations;
	using UnityEngine.SceneManagement;
	using Debug = UnityEngine.Debug;

	public class OutOfLevelMusicManager : BELLENO.Core.Utils.MustCallDestroy {
		private bool _enabled;
		private int _track;
		private MusicDefinition[] _playList;
		private string _musicTimelinePath;

		/// <summary>
		/// The manager made last by CreateOutOfLevelMusicManagerObject; null before that.
		/// </summary>
		public static OutOfLevelMusicManager Instance { get; private set; }

		/// <summary>
		/// Each call replaces Instance with a new manager, so callers holding an older manager can
		/// no longer reach it through Instance.
		/// </summary>
		public static OutOfLevelMusicManager CreateOutOfLevelMusicManagerObject(string name)
		{
			Instance = new OutOfLevelMusicManager();
			return Instance;
		}

		public void SetMusicTimelinePath(string path) { _musicTimelinePath = path; }
		public void SetFinalLoadedMusic() { }

		public void SetEnabled(bool enabled) { }
		public void Update() { }
		private void PlayNextTrack() { }
		private MusicDefinition CheckForSeasonalMusicOverride(MusicDefinition track) { return default; }
	}
}
