using System;

namespace JALTETOR
{
    /// <summary>
    /// A list the HUD shows: its rows, texts, background, the row selected first, and the
    /// callbacks for closing it and confirming a row (with the row's index).
    /// </summary>
    public struct HUDListData
    {
        public HUDEntryData[] entryData;
        public HUDBackground background;
        public string title;
        public string bottomBarText;
        public int currentIndex;
        public Action onClose;
        public Action<int> onConfirm;
    }
}
