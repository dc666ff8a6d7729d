/*
 * Declares a factory that makes an IInteractionContextInstance for a given InteractionInstance.
 */
namespace JALTETOR
{
    public interface IInteractionContext
    {
        IInteractionContextInstance CreateInstance(InteractionInstance interaction);
    }
}
