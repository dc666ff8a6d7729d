using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Where the money for a thing comes from.
	/// </summary>
	public struct ECFunding : IComponentData
	{
		public enum Source
		{
			Any
		}

		public Source FundingSource;
	}
}
