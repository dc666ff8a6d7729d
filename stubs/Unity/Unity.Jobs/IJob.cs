// Stand-in for Unity.Jobs' IJob, not the real one: only the members this project calls.
namespace Unity.Jobs
{
    public interface IJob
    {
        void Execute();
    }
}
