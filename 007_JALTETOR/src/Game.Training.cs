namespace JALTETOR;

public partial class Game
{
	/// <summary>
	/// Starts, switches and cancels the staff's training.
	/// </summary>
	public static TrainingManager TrainingManager { get; } = new TrainingManager();
}
