/*
 * A refreshing widget that shows a game item's maintenance on a bar and a text label, with a
 * separate root transform for a warning.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetMaintenance : WidgetUpdate
{
    [SerializeField]
    private WidgetBar _barMaintenance;

    [SerializeField]
    private TMPro.TMP_Text _textMaintenance;

    [SerializeField]
    private UnityEngine.Transform _rootWarning;

    private GameItemInstance _item;

    public void Set(GameItemInstance item) { }

    public override void Destroy() { }

    public override void Refresh() { }
}
