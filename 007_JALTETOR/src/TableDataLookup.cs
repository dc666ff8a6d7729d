using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The shared table of data of type T that systems read (room-use rules, activity-selection
    /// settings): one per type, with the reads each system declares on it.
    /// </summary>
    public class TableDataLookup<T> where T : struct
    {
        public static readonly TableDataLookup<T> Shared = new TableDataLookup<T>();

        private T _value;

        /// <summary>
        /// The table as it stands, for the reading system.
        /// </summary>
        public void Read(ComponentSystemBase system, out T value)
        {
            value = _value;
        }

        /// <summary>
        /// The table as it stands, for the reading system.
        /// </summary>
        public T Get(ComponentSystemBase system)
        {
            Read(system, out T value);
            return value;
        }

        /// <summary>
        /// Declares a read-only use of the table by the query being built; the table is not a
        /// component, so the query itself does not change.
        /// </summary>
        public void AddReadOnly(EntityQueryBuilder builder)
        {
        }
    }
}
