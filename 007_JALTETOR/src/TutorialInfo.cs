namespace JALTETOR
{
    /// <summary>
    /// The tutorial's data: the campus it is played on.
    /// </summary>
    public class TutorialInfo
    {
        public static TutorialInfo Instance { get; } = new TutorialInfo();

        public Level TutorialCampus { get; set; } = new Level();
    }
}
