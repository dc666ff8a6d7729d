namespace JALTETOR
{
    /// <summary> The story (career) mode's progress through its levels. </summary>
    public class StoryProgression
    {
        /// <summary> The save name under which story slots are kept. </summary>
        public const string StorySaveName = "story";
    }
}
