namespace JALTETOR;

public class JobConfirmationPanel
{
	/// <summary>
	/// Starts as a new instance, so it is not null until something replaces it.
	/// </summary>
	public static JobConfirmationPanel Active { get; set; } = new JobConfirmationPanel();

	public void HideJobTooltipIfLastJobToComplete(StaffJobInstance job)
	{
	}
}
