namespace JALTETOR
{
    /// <summary>
    /// A target of an objective, with the text that describes it.
    /// </summary>
    public class ObjectiveTarget
    {
        public string Description;
    }
}
