using FMODUnity;

namespace JALTETOR
{
	/// <summary>
	/// The sound events the menus play.
	/// </summary>
	public class UISoundEventContainer : SingletonMonoBehaviour<UISoundEventContainer>
	{
		public EventReference selected;
	}
}
