namespace JALTETOR
{
	/// <summary>
	/// The world's staff systems, as the inspector pages reach them; the satisfaction calculator is
	/// shared by every world.
	/// </summary>
	public class SystemRegistry
	{
		public static SatisfactionCalculatorSystem SatisfactionCalculatorSystem { get; } = new SatisfactionCalculatorSystem();

		public StaffResearchSystem StaffResearchSystem { get; } = new StaffResearchSystem();

		public WorldStaffQueriesSystem WorldStaffQueriesSystem { get; } = new WorldStaffQueriesSystem();

		public StaffCharacterCustomisationSystem StaffCharacterCustomisationSystem { get; } = new StaffCharacterCustomisationSystem();

		public SatisfactionEffectSystem SatisfactionEffectSystem { get; } = new SatisfactionEffectSystem();

		public StaffStorageSystem StaffStorageSystem { get; } = new StaffStorageSystem();

		public StaffTimetableSystem StaffTimetableSystem { get; } = new StaffTimetableSystem();

		public StaffTrainingSystem StaffTrainingSystem { get; } = new StaffTrainingSystem();
	}
}
