/*
 * Declares a callback that receives the EPathStatus when a path completes.
 */
namespace JALTETOR
{
    public interface INavPathResult
    {
        void OnPathComplete(EPathStatus pathStatus);
    }
}
