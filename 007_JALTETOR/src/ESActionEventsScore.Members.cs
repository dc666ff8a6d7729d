namespace JALTETOR;

/// <summary>
/// What the event scoring reads: the game's flow, the timetable, the room-use table and the
/// campus events.
/// </summary>
public partial class ESActionEventsScore
{
	private readonly GameFlowStatus _gameFlowStatus = new GameFlowStatus();

	private readonly UIServices.TimeService _timeService = new UIServices.TimeService();

	private TableDataLookup<CanUseRoomData> _entityDatabase = CanUseRoomData.Lookup;

	private readonly CampusEventData _campusEventData = new CampusEventData();

	private CanUseRoomData GetCanUseRoomData(ref TableDataLookup<CanUseRoomData> database)
	{
		database.Read(this, out CanUseRoomData data);
		return data;
	}

	private static bool HasStudents(AcademicActivityInstance activity) => false;

	private static bool HasStudent(CharacterInstance character, AcademicActivityInstance activity) => false;
}
