/*
 * A refreshing widget that keeps a game item and shows it through a bar and a text label.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetEctoCharges : WidgetUpdate
{
    [SerializeField]
    private WidgetBar _bar;

    [SerializeField]
    private TMPro.TMP_Text _text;

    private GameItemInstance _item;

    public void Set(GameItemInstance item) { }

    public override void Destroy() { }

    public override void Refresh() { }
}
