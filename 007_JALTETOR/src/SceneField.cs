namespace JALTETOR
{
    public class SceneField
    {
    }
}
