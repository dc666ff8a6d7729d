// Stand-in for the Unity engine's UnityEngine.Assertions.Assert, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Assertions
{
    /// <summary>Checks that throw AssertionException when they fail (raiseExceptions), else log the failure.</summary>
    public static class Assert
    {
        public static bool raiseExceptions = true;

        private static void Fail(string message, string userMessage)
        {
            if (raiseExceptions) throw new AssertionException(message, userMessage);
            UnityEngine.Debug.LogAssertion(userMessage == null ? message : message + "\n" + userMessage);
        }

        /// <summary>
        /// Unlike Unity, whose Assert methods are conditional on UNITY_ASSERTIONS and vanish from
        /// builds without it, these checks always run.
        /// </summary>
        public static void IsTrue(bool condition) => IsTrue(condition, null);

        public static void IsTrue(bool condition, string message)
        {
            if (!condition) Fail("Value was False", message);
        }

        public static void IsFalse(bool condition) => IsFalse(condition, null);

        public static void IsFalse(bool condition, string message)
        {
            if (condition) Fail("Value was True", message);
        }

        public static void IsNull<T>(T value) where T : class => IsNull(value, null);

        public static void IsNull<T>(T value, string message) where T : class
        {
            if (!IsNullValue(value)) Fail("Value was not Null", message);
        }

        public static void IsNotNull<T>(T value) where T : class => IsNotNull(value, null);

        public static void IsNotNull<T>(T value, string message) where T : class
        {
            if (IsNullValue(value)) Fail("Value was Null", message);
        }

        private static bool IsNullValue(object value) => value is Object o ? o == null : value == null;

        public static void AreEqual<T>(T expected, T actual) => AreEqual(expected, actual, null);

        public static void AreEqual<T>(T expected, T actual, string message)
        {
            if (!AreSame(expected, actual)) Fail("Values are not equal.\nExpected: " + expected + " == " + actual, message);
        }

        public static void AreNotEqual<T>(T expected, T actual) => AreNotEqual(expected, actual, null);

        public static void AreNotEqual<T>(T expected, T actual, string message)
        {
            if (AreSame(expected, actual)) Fail("Values are equal.\nExpected: " + expected + " != " + actual, message);
        }

        private static bool AreSame<T>(T expected, T actual)
        {
            if (expected is Object e && actual is Object a) return e == a;
            return EqualityComparer<T>.Default.Equals(expected, actual);
        }
    }
}
