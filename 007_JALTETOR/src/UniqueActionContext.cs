namespace JALTETOR;

/// <summary>
/// The context an action runs in, used to tell one run of an activity from another.
/// </summary>
public struct UniqueActionContext
{
	public UniqueActionContext(UniqueActionContext other)
	{
		this = other;
	}
}
