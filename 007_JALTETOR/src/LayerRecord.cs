using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// One layer of a landscape record: a 2D array of cell values (int or cell attributes).
    /// </summary>
    public class LayerRecord
    {
        public Array Values;

        public static implicit operator LayerRecord(SerializableArray2D<int> array)
        {
            return array == null ? null : new LayerRecord { Values = array.Data };
        }

        public static implicit operator LayerRecord(SerializableArray2D<LandscapeCellAttributeMap.Attributes> array)
        {
            return array == null ? null : new LayerRecord { Values = array.Data };
        }
    }
}
