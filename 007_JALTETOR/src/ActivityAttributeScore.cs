namespace JALTETOR
{
    /// <summary>
    /// Links an activity instance to the score it gives for one attribute.
    /// </summary>
    public class ActivityAttributeScore
    {
        public ActivityInstance Instance;
        public EAttribute Attribute;
        public float Score;
    }
}
