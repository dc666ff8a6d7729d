namespace JALTETOR
{
    /// <summary>
    /// The best result a module allows, as a score of its three factors (one bit each: analysis 2,
    /// time 4, collaboration 1).
    /// </summary>
    public class ModuleSolution
    {
        public int OverallScore;
    }
}
