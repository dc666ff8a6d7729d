namespace JALTETOR;

/// <summary>
/// The collectible side of an item: which kind of collectible it is.
/// </summary>
public class Collectible
{
	public int CollectibleType;
}
