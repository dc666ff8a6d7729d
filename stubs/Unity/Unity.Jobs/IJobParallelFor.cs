// Stand-in for Unity.Jobs' IJobParallelFor, not the real one: only the members this project calls.
namespace Unity.Jobs
{
    public interface IJobParallelFor
    {
        void Execute(int index);
    }
}
