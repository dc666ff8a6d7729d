using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The best solution of each module of a learning activity, by module name.
    /// </summary>
    public struct ModuleSolutions
    {
        public Dictionary<string, ModuleSolution> ByModule;

        /// <summary>
        /// Whether the module has an entry.
        /// </summary>
        public bool HasValue(string module) => ByModule != null && ByModule.ContainsKey(module);

        /// <summary>
        /// Whether the module's entry holds a solution.
        /// </summary>
        public bool HasComponent(string module) => HasValue(module) && ByModule[module] != null;

        public ModuleSolution GetComponent(string module) => ByModule[module];
    }
}
