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
}
