using System;
using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The item data by id, and the fire ranges of the providers that deal fire damage.
	/// </summary>
	public class ItemsData
	{
		private readonly Dictionary<int, Entry> _entries = new Dictionary<int, Entry>();

		/// <summary> The fire range of each provider, by provider id. </summary>
		public Dictionary<FlammableRule, float> FlammableData { get; } = new Dictionary<FlammableRule, float>();

		/// <summary> The entry of the id; null, logged when asked, when there is none. </summary>
		public Entry Get(int id, bool logMissing = false)
		{
			if (!_entries.TryGetValue(id, out Entry entry) && logMissing)
			{
				BELLENO.Core.Logging.Log.Warning($"No item data for id {id}.");
			}
			return entry;
		}

		public struct FlammableRule
		{
			public int ProviderId;
		}

		/// <summary> Adds the components an item is made with. </summary>
		public delegate void ComponentAdder(ref FirmlyTypedUnsafeIndex<Entity, AEntityItemComponent> components);

		/// <summary> One item's data: its job name and how to make an instance of it. </summary>
		public class Entry
		{
			public string JobName;

			public void CreateItemInstance(out GameItemInstance item, ComponentAdder addComponents = null)
			{
				item = null;
			}
		}
	}
}
