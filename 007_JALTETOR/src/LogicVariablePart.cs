using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One variable of the behaviour graph a character's entity runs, by the hash of its name.
    /// </summary>
    public struct LogicVariablePart : IBufferElementData
    {
        public int NameHash;
    }
}
