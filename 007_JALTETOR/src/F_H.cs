using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Finds the icons sub-goals show for the course or attribute they are about.
	/// </summary>
	public static class F_H
	{
		public static AssetReferenceAtlasedSprite GetIconForCourse(CourseLiteDefinition course)
		{
			return course != null ? course.IconReference : null;
		}

		public static AssetReferenceAtlasedSprite GetIconForAttribute(EAttribute attribute)
		{
			return ECCharacterAttributes.GetIcon(attribute, 0f);
		}
	}
}
