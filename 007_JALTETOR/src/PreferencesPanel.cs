/*
 * Preferences panel base: shared scroll widgets; subclasses implement show from a navigation root,
 * hide and reset.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public abstract class PreferencesPanel : MonoBehaviour
	{
		public Scrollbar Scrollbar;

		public RectTransform ScrollContent;
		public RectTransform ScrollViewport;

    public abstract void Show(UINavigableElement root);
    public abstract void Hide();
    public abstract void ResetToDefaults();
	}
}
