using System;
using BELLENO.Core;
using BELLENO.Core.Logging;

namespace JALTETOR;

/// <summary> Extensions for doing conditional operations </summary>
public static class OperationCompare
{
    /// <summary> Does the comparison of values and return whether the operator matches </summary>
    public static bool Compare(this Operation operation, float value, float compareWith)
    {
        // Plain float comparison: Equals and NotEquals are exact, so 0.1f + 0.2f need not equal
        // 0.3f, and any comparison with NaN except NotEquals is false.
        return operation switch
        {
            Operation.Equals => value == compareWith,
            Operation.GreaterThanEquals => value >= compareWith,
            Operation.GreaterThan => value > compareWith,
            Operation.LessThanEquals => value <= compareWith,
            Operation.LessThan => value < compareWith,
            Operation.NotEquals => value != compareWith,
            _ => throw new ArgumentOutOfRangeException(nameof(operation), operation, null),
        };
    }
}
