using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A member of the cast, with the pin that places it at a location.
    /// </summary>
    public abstract class CastMember : ManagedEntity
    {
        public CastMemberPin Pin { get; set; }
    }
}
