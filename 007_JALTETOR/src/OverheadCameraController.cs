namespace JALTETOR
{
	/// <summary>
	/// The camera mode that looks down on the campus from overhead.
	/// </summary>
	public class OverheadCameraController
	{
	}
}
