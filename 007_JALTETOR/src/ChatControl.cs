using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The chat's panels; one may be open at a time.
	/// </summary>
	public class ChatControl : MonoBehaviour
	{
		[SerializeField] private GameObject _openPanel;

		public bool IsAnyPanelOpened() => _openPanel != null && _openPanel.activeSelf;

		public void ClosePanel()
		{
			if (_openPanel != null)
				_openPanel.SetActive(false);
		}
	}
}
