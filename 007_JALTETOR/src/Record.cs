namespace JALTETOR
{
    /// <summary>
    /// A landscape's data as a record: its layers of cell values.
    /// </summary>
    public class Record
    {
        public LayerRecords LayerRecords;
    }
}
