using System;

namespace JALTETOR
{
    /// <summary>
    /// One row of a HUD list: its texts, its status and what confirming it does.
    /// </summary>
    public struct HUDEntryData
    {
        public string text;
        public int status;
        public string subText;
        public string subText2;
        public Action onConfirm;
    }
}
