using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Whether a student has enrolled; only enrolled students arrive on campus.
	/// </summary>
	public struct StudentEnroledData : IComponentData
	{
		public bool HasEnroled;
	}
}
