using Unity.Entities;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A student as the shared checks read it: the entity and the kind of student it is.
    /// </summary>
    public struct Student
    {
        public Entity Entity;

        public EStudentType StudentType;
    }
}
