namespace JALTETOR
{
	/// <summary>
	/// The ambient sound a plot plays.
	/// </summary>
	public class AudioAmbience
	{
		/// <summary>
		/// The kinds of plot ambience; the level editor stores them as a byte.
		/// </summary>
		public enum EPlotAudioAmbienceType : byte
		{
			None = 0
		}
	}
}
