namespace JALTETOR
{
	/// <summary>
	/// The messages about artefacts that ArtefactManager sends.
	/// </summary>
	public static class Artefact
	{
		/// <summary>
		/// An item was registered as an artefact.
		/// </summary>
		public class Registered
		{
		}

		public class AddedToSale
		{
		}

		/// <summary>
		/// Plays the sale effect of the artefact at this place in the sale list.
		/// </summary>
		public class TriggerSaleEffect
		{
			public readonly int Index;

			public TriggerSaleEffect(int index)
			{
				Index = index;
			}
		}

		public class Sold
		{
			public readonly GameItemInstance Item;

			public Sold(GameItemInstance item)
			{
				Item = item;
			}
		}
	}
}
