using System.Reflection;
using BELLENO.Core.Utils;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Debug-window views of GOOSE objects.
    /// </summary>
    public static class GOOSEObjectDebug
    {
        /// <summary>
        /// Draws one line per public property the object's own class declares: indent, name, value.
        /// </summary>
        public static void DisplayGOOSEObjectThisPropertyFields(DebugWindowManager.DebugWindow window, string indent, object obj)
        {
            if (obj == null)
                return;
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object value;
                try
                {
                    value = property.GetValue(obj);
                }
                catch (TargetInvocationException exception)
                {
                    value = exception.InnerException?.Message;
                }
                window.Text($"{indent}{property.Name}: {value}");
            }
        }
    }
}
