using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Hands out one focus handle per named menu.
    /// </summary>
    public class TedAllocator
    {
        public static TedAllocator Instance { get; } = new TedAllocator();

        private readonly Dictionary<string, Allocation> _allocations = new Dictionary<string, Allocation>();

        public Allocation Allocator<T>(string name)
        {
            if (!_allocations.TryGetValue(name, out var allocation))
            {
                allocation = new Allocation();
                _allocations[name] = allocation;
            }
            return allocation;
        }

        public class Allocation
        {
            public bool Focused { get; private set; }

            public void ToggleFocus() => Focused = !Focused;
        }
    }
}
