using BELLENO.Core.Entities;

namespace JALTETOR
{
    public static class ManagedEntityRefExtensions
    {
        extension(ECManagedEntityRef entityRef)
        {
            /// <summary>
            /// The staff member behind the entity, whose methods drive the entity's jobs; null
            /// when the entity is not a staff member.
            /// </summary>
            public StaffInstance EntityControllerAPI => entityRef.Get(out StaffInstance staff) ? staff : null;
        }
    }
}
