using BELLENO.Core.Utils;

namespace JALTETOR
{
	/// <summary>
	/// The visitors on campus: the VIPs and the patients.
	/// </summary>
	public class CustomerManager
	{
		public readonly BELLENOList<VisitorInstance> VipVisitors = new BELLENOList<VisitorInstance>();

		public readonly BELLENOList<VisitorInstance> Patients = new BELLENOList<VisitorInstance>();

		/// <summary>
		/// Fills the list with the visitors the access picks; the list is cleared first.
		/// </summary>
		public void GetAllVisitors(CharacterManager.VisitorListAccess access, BELLENOList<VisitorInstance> result)
		{
			result.Clear();
			if (access == CharacterManager.VisitorListAccess.PatientOnly)
			{
				foreach (var visitor in Patients)
				{
					result.Add(visitor);
				}
			}
		}
	}
}
