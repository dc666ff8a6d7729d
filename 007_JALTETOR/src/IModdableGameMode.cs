/*
 * Declares access to the ModsManager that a moddable game mode holds.
 */
namespace JALTETOR
{
    public interface IModdableGameMode
    {
        ModsManager ModsManager { get; }
    }
}
