/*
 * Handles Type values, including any class derived from Type. It requests no cycle support, needs
 * no construction and creates no instance.
 */
using System;
using System.Reflection;
using CalviZa.Formatters;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class TypeRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            // IsAssignableFrom accepts Type itself and every derived type, so runtime type objects
            // such as typeof(int) match.
            return typeof(Type).IsAssignableFrom(type);
        }
        private bool RequestCycleSupport(Type type)
        {
            return false;
        }
        private bool RequiresConstruction(Type type)
        {
            return false;
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return null;
        }
    }
}
