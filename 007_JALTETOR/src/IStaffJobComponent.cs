/*
 * Declares a write-only StaffJobDefinition property for staff job components.
 */
namespace JALTETOR
{
    using Unity.Entities;

    public interface IStaffJobComponent 
    {
        StaffJobDefinition JobDefinition { set; }
    }
}
