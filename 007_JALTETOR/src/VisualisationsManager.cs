namespace JALTETOR
{
    public class VisualisationsManager
    {
    }
}
