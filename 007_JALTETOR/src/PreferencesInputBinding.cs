/*
 * Gathers the widgets of one input-binding row as serialized fields: the label text and its
 * Localize component, the binding text and its Localize component, the device image and the
 * button. It exposes each through a read-only property so other scripts can fill in and wire up
 * the row. It holds no logic of its own.
 */
using I2.Loc;
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {

public class PreferencesInputBinding : MonoBehaviour
{
	public TMP_Text LabelText => _labelText;
	public Localize LabelLocalize => _labelLocalize;

	public TMP_Text InputBindingText => _inputBindingText;
	public Localize InputBindingLocalize => _inputBindingLocalize;
	public Image InputBindingImage => _inputBindingImage;
	public UIButton InputBindingButton => _inputBindingButton;

	[SerializeField, Tooltip("Text component for the label")]
	private TMP_Text _labelText;

	[SerializeField, Tooltip("Localize component for the label")]
	private Localize _labelLocalize;

	[SerializeField, Tooltip("Image component for the input device image")]
	private Image _inputBindingImage;

	[SerializeField, Tooltip("Text component for the input binding text")]
	private TMP_Text _inputBindingText;

	[SerializeField, Tooltip("Localize component for the input binding text")]
	private Localize _inputBindingLocalize;

	[SerializeField, Tooltip("Button component of the input binding")]
	private UIButton _inputBindingButton;
}

}
