namespace JALTETOR
{
    /// <summary>
    /// A one-to-one map that can be read both ways.
    /// </summary>
    public class BiDictionary<TKey, TValue>
    {
    }
}
