/*
 * Receives, through SetInstance, the IGameSystem instance it is handed.
 */
namespace BELLENO.Core
{
    public interface IStaticGameSystem
    {
        void SetInstance(IGameSystem instance);
    }
}
