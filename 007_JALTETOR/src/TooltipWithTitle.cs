using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> A tooltip with a title line above a list of widget rows. </summary>
    public class TooltipWithTitle : TooltipAnimated
    {
        [SerializeField] public WidgetText Title;
        [SerializeField] public List<Widget> Widgets = new List<Widget>();
    }
}
