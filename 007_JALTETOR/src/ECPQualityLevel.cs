using Unity.Entities;

namespace JALTETOR
{
	/// <summary> An item's quality level. </summary>
	public struct ECPQualityLevel : IComponentData
	{
		public QualityLevels.QualityLevel Level;
	}
}
