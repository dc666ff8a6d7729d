using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The problems the graph validation has found so far.
    /// </summary>
    public static class ValidationResults
    {
        public static readonly List<RuntimeValidation> Results = new List<RuntimeValidation>();

        public static void Add(RuntimeValidation result)
        {
            Results.Add(result);
        }
    }
}
