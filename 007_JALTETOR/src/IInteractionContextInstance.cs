/*
 * Declares a context instance with an enabled flag, a call to refresh that flag, and teardown.
 */
namespace JALTETOR
{
    public interface IInteractionContextInstance
    {
        bool IsEnabled { get; }

        void UpdateEnabled();
        
        void Destroy();
    }
}
