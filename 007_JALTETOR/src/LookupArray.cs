namespace JALTETOR;

/// <summary>
/// A saved array of values looked up by the entity key of the object they belong to.
/// </summary>
public class LookupArray<TKey, TValue> where TKey : class
{
	public struct KeyValue
	{
		public EntityKey Key;

		public TValue Value;
	}
}
