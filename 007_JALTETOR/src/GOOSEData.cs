namespace JALTETOR
{
	/// <summary>
	/// Where the GOOSE task systems find the world they run in.
	/// </summary>
	public sealed class GOOSEData
	{
		public static GOOSEData Instance { get; } = new GOOSEData();

		/// <summary>
		/// The world the GOOSE systems run in.
		/// </summary>
		public Unity.Entities.World GooSys => Unity.Entities.World.DefaultGameObjectInjectionWorld;
	}
}
