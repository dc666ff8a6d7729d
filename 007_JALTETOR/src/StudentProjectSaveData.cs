/*
 * Saved student project: course, definition, assigned item, progress, quality level, and two
 * optional animation save blocks.
 */
using BELLENO.Core.Utils;

namespace JALTETOR;

public struct StudentProjectSaveData
{
	public int CourseID;

	public int DefinitionID;

	public int AssignedItemID;

	public float Progress;

	public int QualityLevel;

	public LegacyAnimationSaveData? AnimUnitySaveData;

	public ItemLegacyAnimComponentSaveData? AnimSaveData;
}
