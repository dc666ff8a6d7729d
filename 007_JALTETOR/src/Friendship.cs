namespace JALTETOR;

/// <summary>
/// A student's friendship group, reached through the relationship at its head.
/// </summary>
public class Friendship
{
	public class Head
	{
		public Relationship Relationship;
	}

	public Head head = new Head();
}
