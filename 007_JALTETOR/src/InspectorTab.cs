#nullable enable

using System;
using JALTETOR.UI;
using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// Pairs a UI tab with the inspector page it shows.
    /// </summary>
    [Serializable]
    public class InspectorTab
    {
        public UITab Tab;
        public InspectorPage Page;
    }
}
