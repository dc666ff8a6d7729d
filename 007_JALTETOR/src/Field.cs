using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Reads the per-tile values of a campus.
    /// </summary>
    public static class Field
    {
        public static float GetTileData(Campus campus, int2 position, XYFieldMap.ValueType type) => campus?.FieldMap.Get(position, type) ?? 0f;
    }
}
