namespace JALTETOR;

public enum JobTag
{
	/// <summary>
	/// The only value, and the default of JobTag, since it is zero.
	/// </summary>
	AllStaff
}
