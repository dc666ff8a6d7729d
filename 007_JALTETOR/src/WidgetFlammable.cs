/*
 * A refreshing widget that keeps one game item and shows it on a single bar.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetFlammable : WidgetUpdate
{
    [SerializeField]
    private WidgetBar _bar;

    private GameItemInstance _item;

    public void Set(GameItemInstance item) { }

    public override void Destroy() { }

    public override void Refresh() { }
}
