/*
 * Handles WeakReference and its subclasses. It needs construction but no cycle support, and
 * creates an empty weak reference by reflection.
 */
using System;
using System.Reflection;
using CalviZa.Formatters;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class WeakReferenceRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            return typeof(WeakReference).IsAssignableFrom(type);
        }
        private bool RequestCycleSupport(Type type)
        {
            return false;
        }
        private bool RequiresConstruction(Type type)
        {
            return true;
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // The single null argument selects a constructor that takes one object target, giving
            // a reference with no target. A subclass without such a public constructor makes
            // Activator throw MissingMethodException.
            return Activator.CreateInstance(storageType, new object[] { null });
        }
    }
}
