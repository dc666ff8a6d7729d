namespace JALTETOR
{
    /// <summary>
    /// What objects made from prefabs in a level are made with: the level's one resolver is handed
    /// to each instantiation.
    /// </summary>
    public class DependencyResolver
    {
    }
}
