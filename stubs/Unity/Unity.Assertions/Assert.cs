// Stand-in for Unity.Assertions' Assert, not the real one: only the members this project calls.
using System;

namespace Unity.Assertions
{
    /// <summary>Throws when an assertion fails (as the real one does in development builds).</summary>
    public static class Assert
    {
        public static void IsTrue(bool condition)
        {
            if (!condition)
                throw new AssertionException("Assertion failure. Value was False", "Expected: True");
        }

        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
                throw new AssertionException("Assertion failure. Value was False", message);
        }

        public static void IsFalse(bool condition)
        {
            if (condition)
                throw new AssertionException("Assertion failure. Value was True", "Expected: False");
        }

        public static void IsFalse(bool condition, string message)
        {
            if (condition)
                throw new AssertionException("Assertion failure. Value was True", message);
        }

        public sealed class AssertionException : Exception
        {
            public AssertionException(string message, string userMessage) : base(userMessage == null ? message : message + "\n" + userMessage)
            {
            }
        }
    }
}
