/*
 * Where a managed entity belongs: a level, the metagame, or unknown.
 */
namespace BELLENO.Core.Entities
{



public enum EManagedEntityContext
{
    Level,
    Metagame,
    Unknown
}
}
