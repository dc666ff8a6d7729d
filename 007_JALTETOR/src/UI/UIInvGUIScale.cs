/*
 * Unity component that stores a scaling option and scale config set in the Inspector, plus two
 * RectTransform fields. Its Start and Update bodies are empty.
 */
using UnityEngine;

namespace JALTETOR.UI;

public class UIInvGUIScale : MonoBehaviour
{
    [SerializeField]
    private Preferences.GamePreferences.UIScalingOption _targetScaleOption;

    [SerializeField]
    private UIScaleConfig _uiScaleConfig;

    private RectTransform _rectTransform;

    private RectTransform _rootCanvasRectTransform;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
