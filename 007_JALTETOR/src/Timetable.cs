namespace JALTETOR
{
    public class Timetable
    {
        /// <summary> The id of the entity this timetable belongs to. </summary>
        public int Entity { get; set; }

        public Period Value { get; set; }
    }
}
