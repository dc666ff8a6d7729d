namespace JALTETOR;

public partial class StudentInstance
{
	public readonly StudentInventory Inventory = new StudentInventory();

	public StudentHappiness CurrentHappiness = new StudentHappiness();

	/// <summary> The saved record of an archived student; null while the student is at school. </summary>
	public PastStudentData PastStudentsData;

	/// <summary> The student's accommodation this year and its cost; none is recorded by default. </summary>
	public (string, float) GetAccommodationSummaryForCurrentYear() => (_accommodationSummary, _accommodationCost);

	private string _accommodationSummary = string.Empty;

	private float _accommodationCost;

	/// <summary> The student's definition as it stands in this game. </summary>
	public StudentRuntimeDefinition RuntimeDefinition;

	/// <summary> How many friends the student's group must hold before a second friend is shown. </summary>
	public class FriendlyDistributionTable
	{
		public int startCount;
	}

	public FriendlyDistributionTable friendlyDistributionTable = new FriendlyDistributionTable();
}
