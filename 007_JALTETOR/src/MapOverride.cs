namespace JALTETOR
{
    /// <summary>
    /// A value set on a landscape map layer at a cell, over the map's own value.
    /// </summary>
    public class MapOverride
    {
        public int Layer;

        public int Value;
    }
}
