using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Keeps the game mode being played.
	/// </summary>
	public class GameModeManager : MonoBehaviour
	{
		public static GameModeManager Instance { get; private set; }

		public GameMode CurrentGameMode { get; set; }

		private void Awake()
		{
			Instance = this;
		}
	}
}
