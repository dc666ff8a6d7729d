using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The game's data: the customisations, by type.
	/// </summary>
	public class DataState
	{
		public static DataState Instance { get; } = new DataState();

		private readonly Dictionary<string, object> _customisations = new Dictionary<string, object>();

		/// <summary>
		/// The customisation of that type, or null when there is none.
		/// </summary>
		public object GetCustomisation(string type) => type != null && _customisations.TryGetValue(type, out object customisation) ? customisation : null;
	}
}
