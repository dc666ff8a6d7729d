using System;

namespace BELLENO.Core.GAS.Check
{
    /// <summary>
    /// Base of the checks a trigger runs; the subclasses hold the data each check tests.
    /// </summary>
    [Serializable]
    public abstract class BaseCheck
    {
    }
}
