namespace JALTETOR
{
    /// <summary>
    /// One value of a statistic (a ratio, a salary, a name) as the reports read it.
    /// </summary>
    public struct StatValue<T>
    {
        public T value;

        public StatValue(T value)
        {
            this.value = value;
        }
    }
}
