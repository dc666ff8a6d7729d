using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A flag saying the functional state changed, for systems that react to that change.
	/// </summary>
	public struct ECFunctionalChanged : IComponentData
	{
		public bool Changed;

		/// <summary>
		/// The functional state the item changed to.
		/// </summary>
		public bool Value;
	}
}
