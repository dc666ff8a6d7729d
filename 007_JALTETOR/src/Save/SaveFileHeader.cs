using System;

namespace JALTETOR.Save
{
    /// <summary>
    /// What a level save file says about itself: its name, the level it holds and when it was
    /// written.
    /// </summary>
    public class SaveFileHeader
    {
        public string Name;
        public string LevelName;
        public DateTime Timestamp;

        public DateTime LocalTimestamp => Timestamp.ToLocalTime();
    }
}
