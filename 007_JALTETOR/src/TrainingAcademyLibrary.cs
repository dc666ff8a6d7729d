using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The training academies' shared assets: the icon shown over staff in training.
	/// </summary>
	public class TrainingAcademyLibrary
	{
		public static TrainingAcademyLibrary Instance { get; set; } = new TrainingAcademyLibrary();

		public AssetReference TrainingStaffTrainingIcon;
	}
}
