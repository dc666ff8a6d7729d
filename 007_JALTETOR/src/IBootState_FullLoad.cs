namespace JALTETOR
{
    /// <summary> Marks a boot state that loads the full game, front end included. </summary>
    public interface IBootState_FullLoad
    {
    }
}
