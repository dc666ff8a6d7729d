namespace JALTETOR
{
    /// <summary>
    /// Where an objective comes from, with the text that describes it.
    /// </summary>
    public class ObjectiveSource
    {
        public string Description;

        public string GetDescription() => Description;
    }
}
