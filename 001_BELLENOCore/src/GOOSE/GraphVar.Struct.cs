/*
 * Tells whether a graph variable is empty without throwing on null input or a missing graph
 * context.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    public static class VarExtensions
    {
        public static bool IsEmptySafe<T>(this IVar<T> var, GraphDefinition context)
        {
            if (var == null)
                return true;
            
            if (var.IsNotNull == false)
                return true;

            if (var.IsDynamic == true)
            {
                // A dynamic variable needs a graph to resolve it.
                if (context == null)
                    return true;
            }
            
            return false;
        }
    }
}
