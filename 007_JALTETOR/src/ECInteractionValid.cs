using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Reasons is a set of invalidity flags. AlwaysFunctional lets an item stay usable despite
	/// them.
	/// </summary>
	public struct ECInteractionValid : IComponentData
	{
		public InteractionInvalidReason Reasons;

		public bool AlwaysFunctional;

		/// <summary>
		/// The validity checks the interaction has passed.
		/// </summary>
		public Validities Passed;
	}
}
