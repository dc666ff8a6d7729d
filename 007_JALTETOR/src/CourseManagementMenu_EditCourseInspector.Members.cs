using BELLENO.Core.UI;

namespace JALTETOR
{
	public partial class CourseManagementMenu_EditCourseInspector
	{
		/// <summary>
		/// Picks the prompt context for the element under focus.
		/// </summary>
		private void HandleInputPrompts(UINavigationFocus currentFocus)
		{
			// Order matters: a null focus is checked first, and the intake and fees groups are
			// matched as parents before the buttons. Anything unmatched counts as
			// non-interactable.
			if (currentFocus == null)
				_currentPromptState = CourseManagementMenu.EPromptState.None;
			else if (currentFocus.IsChildOf(_studentIntake.transform))
				_currentPromptState = CourseManagementMenu.EPromptState.EditCourseHoveringIntake;
			else if (currentFocus.IsChildOf(_tuitionFees.transform))
				_currentPromptState = CourseManagementMenu.EPromptState.EditCourseHoveringFees;
			else if (currentFocus == _acceptChangesButton)
				_currentPromptState = CourseManagementMenu.EPromptState.EditCourseHoveringApply;
			else if (currentFocus == _resetToDefaultButton)
				_currentPromptState = CourseManagementMenu.EPromptState.EditCourseHoveringResetDefault;
			else
				_currentPromptState = CourseManagementMenu.EPromptState.EditCourseHoveringNonInteractable;
		}
	}
}
