namespace JALTETOR
{
    /// <summary>
    /// Marks a field whose text is not localised.
    /// </summary>
    public class NoLocalisationAttribute : System.Attribute
    {
    }
}
