using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A qualification a character holds, with the stage reached in it.
    /// </summary>
    public struct ECCurrentQualification : IBufferElementData
    {
        public BlobDefinitionReference QualificationDefinitionReference;
        public int CurrentStage;
    }
}
