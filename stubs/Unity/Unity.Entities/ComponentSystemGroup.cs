// Stand-in for Unity.Entities' ComponentSystemGroup, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Unity.Entities
{
    /// <summary>A system that updates the systems put in it, in sorted order.</summary>
    public abstract class ComponentSystemGroup : SystemBase
    {
        readonly List<ComponentSystemBase> m_Systems = new List<ComponentSystemBase>();

        public IReadOnlyList<ComponentSystemBase> Systems => m_Systems;

        public void AddSystemToUpdateList(ComponentSystemBase system)
        {
            // A group added to itself is silently skipped here, unlike Unity, which throws an
            // ArgumentException.
            if (system != null && system != this && !m_Systems.Contains(system))
                m_Systems.Add(system);
        }

        /// <summary>
        /// OrderFirst systems, then the rest, then OrderLast systems; within each, [UpdateBefore]
        /// and [UpdateAfter] between members of this group are kept. Child groups sort too.
        /// </summary>
        public void SortSystems()
        {
            var first = m_Systems.Where(s => Placement(s) < 0).ToList();
            var middle = m_Systems.Where(s => Placement(s) == 0).ToList();
            var last = m_Systems.Where(s => Placement(s) > 0).ToList();
            var sorted = new List<ComponentSystemBase>();
            sorted.AddRange(Sort(first));
            sorted.AddRange(Sort(middle));
            sorted.AddRange(Sort(last));
            m_Systems.Clear();
            m_Systems.AddRange(sorted);
            foreach (var group in m_Systems.OfType<ComponentSystemGroup>())
                group.SortSystems();
        }

        int Placement(ComponentSystemBase system)
        {
            foreach (var attribute in system.GetType().GetCustomAttributes<UpdateInGroupAttribute>(true))
            {
                if (!attribute.GroupType.IsInstanceOfType(this))
                    continue;
                if (attribute.OrderFirst)
                    return -1;
                if (attribute.OrderLast)
                    return 1;
            }
            return 0;
        }

        static List<ComponentSystemBase> Sort(List<ComponentSystemBase> systems)
        {
            var after = systems.ToDictionary(s => s, s => new HashSet<ComponentSystemBase>());
            foreach (var system in systems)
            {
                var type = system.GetType();
                foreach (var attribute in type.GetCustomAttributes<UpdateAfterAttribute>(true))
                    foreach (var other in systems.Where(o => o != system && attribute.SystemType.IsInstanceOfType(o)))
                        after[system].Add(other);
                foreach (var attribute in type.GetCustomAttributes<UpdateBeforeAttribute>(true))
                    foreach (var other in systems.Where(o => o != system && attribute.SystemType.IsInstanceOfType(o)))
                        after[other].Add(system);
            }
            var result = new List<ComponentSystemBase>();
            var remaining = systems.OrderBy(s => s.GetType().FullName, StringComparer.Ordinal).ToList();
            while (remaining.Count > 0)
            {
                var next = remaining.FirstOrDefault(s => after[s].All(result.Contains));
                if (next == null)
                {
                    // As the player does, a cycle is reported and the rest keep their name order.
                    Console.Error.WriteLine("The systems' [UpdateBefore]/[UpdateAfter] attributes make a cycle: " + string.Join(", ", remaining.Select(s => s.GetType().Name)));
                    next = remaining[0];
                }
                result.Add(next);
                remaining.Remove(next);
            }
            return result;
        }

        protected override void OnUpdate()
        {
            foreach (var system in m_Systems.ToArray())
            {
                try
                {
                    system.Update();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }
    }
}
