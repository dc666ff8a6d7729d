namespace JALTETOR;

/// <summary>
/// How an item is built.
/// </summary>
public enum EConstructType
{
	Object,
}
