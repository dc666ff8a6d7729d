/*
 * Declares a factory that builds a MessageAdvisor, optionally with a Func<int, bool> response
 * callback.
 */
namespace JALTETOR
{
    using System;
    using System.Runtime.InteropServices;

    public interface IMessageAdvisorDefinition
    {
        MessageAdvisor CreateMessage([Optional] Func<int, bool> response);
    }
}
