/*
 * Declares a read-write integer DefinitionID for implementers to carry.
 */
namespace JALTETOR
{
    using BELLENO.Core.Serialisation;

    public interface ILiteDefinition
    {
        int DefinitionID { get; set; }
    }
}
