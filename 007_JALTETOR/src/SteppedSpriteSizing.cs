/*
 * Makes a sprite square and sizes it to the font size of the first TextMeshProUGUI child directly
 * under _localRect. It does this on Awake and again whenever this RectTransform's dimensions
 * change. It does nothing if _spriteRect is unassigned or _localRect has no children, and
 * _localRect itself must be assigned.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR;

public class SteppedSpriteSizing : UIBehaviour
{
    [SerializeField] private RectTransform _localRect;
    [SerializeField] private RectTransform _spriteRect;

    private float _spriteSize;

    protected override void Awake()
    {
        base.Awake();
        SetSpriteSize();
    }

    private void SetSpriteSize()
    {
        if (_spriteRect == null || _localRect.childCount == 0)
        {
            return;
        }

        foreach (RectTransform child in _localRect)
        {
            if (child.TryGetComponent(out TextMeshProUGUI text))
            {
                _spriteSize = text.fontSize;
                _spriteRect.sizeDelta = new Vector2(_spriteSize, _spriteSize);
                return;
            }
        }
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        SetSpriteSize();
    }
}
