namespace JALTETOR;

/// <summary>
/// An activity's ID as text; made from a saved string or from an activity's number.
/// </summary>
public struct ActivityID
{
	public string Value;

	public static implicit operator ActivityID(string value) => new ActivityID { Value = value };

	public static implicit operator ActivityID(int id) => new ActivityID { Value = id.ToString() };
}
