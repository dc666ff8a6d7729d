// Stand-in for Rewired's ReInput, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace Rewired
{
	/// <summary>Rewired's entry point; here only its map of actions.</summary>
	public static class ReInput
	{
		public static MappingHelper mapping { get; } = new MappingHelper();

		public static PlayerHelper players { get; } = new PlayerHelper();

		/// <summary>The players, made on first request by their id.</summary>
		public sealed class PlayerHelper
		{
			private readonly Dictionary<int, Player> _players = new Dictionary<int, Player>();

			public Player GetPlayer(int playerId)
			{
				if (!_players.TryGetValue(playerId, out Player player))
				{
					player = new Player(playerId);
					_players.Add(playerId, player);
				}
				return player;
			}
		}

		/// <summary>The actions of the input map. An action that is not in the map is null, as with an unknown name.</summary>
		public sealed class MappingHelper
		{
			private readonly List<InputAction> _actions = new List<InputAction>();

			public IList<InputAction> Actions => _actions;

			/// <summary>Whether the action of the map was released this frame; no device is attached, so never.</summary>
			public bool JustReleasedThisFrame(string mapName, string actionName) => false;

			public InputAction GetAction(string actionName)
			{
				foreach (InputAction action in _actions)
					if (string.Equals(action.name, actionName, StringComparison.Ordinal))
						return action;
				return null;
			}
		}
	}
}
