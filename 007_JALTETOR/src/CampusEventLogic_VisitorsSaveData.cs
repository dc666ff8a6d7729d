/*
 * Saved state for the visitors event, kept as two arrays of integer visitor numbers.
 */
namespace JALTETOR;

public class CampusEventLogic_VisitorsSaveData : CampusEventLogicSaveData
{
	public int[] Visitors;

	public int[] VisitorsYetToArrive;

	public CampusEventLogic_VisitorsSaveData()
	{
	}
}
