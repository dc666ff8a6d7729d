namespace JALTETOR
{
    /// <summary>
    /// The layers of a landscape record. Layers 0 to 2 are indexed by ERecordIndice (terrain,
    /// mid floors and objects, objects); 4 is the cell attribute map, 5 the object map and 6 the
    /// terrain map.
    /// </summary>
    public class LayerRecords
    {
        public int NumLayers;

        public LayerRecord[] Layers;

        public static LayerRecords FromRecord(Record record)
        {
            return record.LayerRecords;
        }
    }
}
