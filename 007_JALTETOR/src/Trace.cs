using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Where a queued call came from, carried with it for diagnostics: a code, a culture tag and
    /// a position.
    /// </summary>
    public readonly struct Trace
    {
        public readonly int Code;
        public readonly string Culture;
        public readonly float3 Position;

        public Trace(int code, string culture, float3 position)
        {
            Code = code;
            Culture = culture;
            Position = position;
        }

        public override string ToString() => $"{Code} {Culture} {Position}";
    }
}
