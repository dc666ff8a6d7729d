namespace JALTETOR
{
	public partial class Metagame
	{
		/// <summary>
		/// Where rewards given during the career are reported.
		/// </summary>
		public JALTETOR.RewardSystem RewardSystem { get; } = new JALTETOR.RewardSystem();
	}
}
