// Stand-in for Unity.Entities' LambdaSingleJobDescription, not the real one: only the members this project calls.
using System;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>Job.WithCode: the code runs at once when scheduled.</summary>
    public struct LambdaSingleJobDescription
    {
        Action m_Code;

        public LambdaSingleJobDescription WithCode(Action code)
        {
            m_Code = code;
            return this;
        }

        public LambdaSingleJobDescription WithoutBurst() => this;

        public LambdaSingleJobDescription WithName(string name) => this;

        public void Run() => m_Code?.Invoke();

        public JobHandle Schedule(JobHandle dependency = default)
        {
            Run();
            return default;
        }
    }
}
