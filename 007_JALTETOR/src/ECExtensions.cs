using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Copies entity components to the plain structs the shared checks read.
	/// </summary>
	public static class ECExtensions
	{
		public static BELLENO.Core.Utils.Student fromECToStruct(Entity entity, ECStudent student)
		{
			return new BELLENO.Core.Utils.Student { Entity = entity, StudentType = student.StudentType };
		}
	}
}
