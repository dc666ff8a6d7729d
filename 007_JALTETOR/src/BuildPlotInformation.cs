namespace JALTETOR
{
	/// <summary>
	/// A plot that a build starts from.
	/// </summary>
	public class BuildPlotInformation
	{
	}
}
