/*
 * Declares a one-method contract: implementers do their work when Execute is called.
 */
namespace JALTETOR.SetTimelineState
{
    public interface IState
    {
        void Execute();
    }
}
