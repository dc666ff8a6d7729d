using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// One upgrade item of a course card: lowers (left) or raises (right) the course's level for the
	/// feature it stands for.
	/// </summary>
	public class CourseUpgradeButton : MonoBehaviour
	{
		[SerializeField]
		private GameFeatureSettings.Feature _feature;

		[SerializeField]
		private UIButton _leftButton;

		[SerializeField]
		private UIButton _rightButton;

		/// <summary>
		/// The course card the button belongs to.
		/// </summary>
		private MonoBehaviour _courseView;

		public CourseConfig Course { get; set; }

		public GameFeatureSettings.Feature Feature => _feature;

		public RectTransform rectTransform => (RectTransform)transform;

		public bool LeftButtonInteractable => _leftButton != null && _leftButton.interactable;

		public bool RightButtonInteractable => _rightButton != null && _rightButton.interactable;

		public void Setup(MonoBehaviour courseView)
		{
			_courseView = courseView;
		}

		public void Unsubscribe()
		{
			_courseView = null;
		}

		public bool IsFocused()
		{
			return (_leftButton != null && _leftButton.HasFocus) || (_rightButton != null && _rightButton.HasFocus);
		}
	}
}
