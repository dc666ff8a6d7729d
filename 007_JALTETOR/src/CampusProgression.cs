namespace JALTETOR
{
    /// <summary>
    /// How campus levels progress: the lowest and highest value each level covers.
    /// </summary>
    public class CampusProgression
    {
    }
}
