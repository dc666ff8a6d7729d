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
        // Plain float comparison: Equal and NotEqual are exact, so 0.1f + 0.2f need not equal
        // 0.3f, and any comparison with NaN except NotEqual is false.
        return operation switch
        {
            Operation.Equal => value == compareWith,
            Operation.MoreThanOrEqual => value >= compareWith,
            Operation.MoreThan => value > compareWith,
            Operation.LessThanOrEqual => value <= compareWith,
            Operation.LessThan => value < compareWith,
            Operation.NotEqual => value != compareWith,
            _ => throw new ArgumentOutOfRangeException(nameof(operation), operation, null),
        };
    }
}
