namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A starting value together with the range an editor lets it take.
    /// </summary>
    [System.Serializable]
    public class ValueBox<T>
    {
        public T Value;
        public T Min;
        public T Max;

        public ValueBox(T value, T min, T max)
        {
            Value = value;
            Min = min;
            Max = max;
        }
    }
}
