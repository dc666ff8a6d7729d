using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The player's state: currency, the items owned, equipped and placed, and the menus' states by type.
	/// </summary>
	public class UserState
	{
		public static UserState Instance { get; } = new UserState();

		public PlayerState Player { get; } = new PlayerState();

		public HashSet<GameItemDefinition> OwnedItems { get; } = new HashSet<GameItemDefinition>();

		public HashSet<GameItemDefinition> EquippedItems { get; } = new HashSet<GameItemDefinition>();

		public HashSet<GameItemDefinition> PlacedItems { get; } = new HashSet<GameItemDefinition>();

		private readonly Dictionary<Type, object> _states = new Dictionary<Type, object>();

		/// <summary>
		/// The state of type T, or null when none is kept.
		/// </summary>
		public T GetState<T>() where T : class => _states.TryGetValue(typeof(T), out object state) ? (T)state : null;

		public class PlayerState
		{
			public int CurrencyCount { get; set; }
		}
	}
}
