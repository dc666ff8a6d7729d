using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A job on a student's body; StudentJobEntity names the student it is for.
	/// </summary>
	public class StaffJobInstanceCorpse : StaffJobInstance
	{
		public Entity StudentJobEntity;
	}
}
