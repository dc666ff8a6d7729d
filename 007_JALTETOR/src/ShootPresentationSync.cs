using Unity.Entities;

namespace JALTETOR
{
    /// <summary> System group for the look systems that sync with presentation. </summary>
    public class ShootPresentationSync : ComponentSystemGroup
    {
    }
}
