namespace JALTETOR;
/// <summary>
/// Pairs an item with a time stamp so that recently rejected items can be aged out by elapsed time.
/// </summary>
public class RecentInvalidItem
{
	// Fields
	public GameItemInstance Item; // 0x10
	public float TimeStamp; // 0x18
}
