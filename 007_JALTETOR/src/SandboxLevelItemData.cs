namespace JALTETOR
{
    public class SandboxLevelItemData
    {
    }
}
