namespace JALTETOR;

/// <summary>
/// The running base: its state, campus clock and class time.
/// </summary>
public class Base
{
	public class StateHolder
	{
		public EBaseState State;
	}

	public class CampusTime
	{
		public bool SummerBreakActive;
	}

	public class CampusHolder
	{
		public CampusTime Time = new CampusTime();
	}

	public static Base Instance { get; set; } = new Base();

	public StateHolder State = new StateHolder();

	public CampusHolder Campus = new CampusHolder();

	public bool IsStaffClassTime { get; set; }
}
