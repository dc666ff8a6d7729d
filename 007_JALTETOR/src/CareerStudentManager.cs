using BELLENO.Core;

namespace JALTETOR
{
	/// <summary>
	/// The career game mode in which students ask for training.
	/// </summary>
	public class CareerStudentManager : GameMode
	{
	}
}
