namespace JALTETOR
{
    /// <summary>
    /// Names one point of interest of an item: its type and its index among the points of that
    /// type. A new reference names none until its index is set.
    /// </summary>
    public class PointOfInterestRef
    {
        public int _type;
        public int _index = -1;

        public bool IsValid => _index >= 0;
    }
}
