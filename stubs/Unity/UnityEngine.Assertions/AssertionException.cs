// Stand-in for the Unity engine's UnityEngine.Assertions.AssertionException, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        private readonly string m_UserMessage;

        public AssertionException(string message, string userMessage) : base(message)
        {
            m_UserMessage = userMessage;
        }

        public override string Message => m_UserMessage == null ? base.Message : base.Message + "\n" + m_UserMessage;
    }
}
