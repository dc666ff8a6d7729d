// Stand-in for UnityEngine.InputSystem.InputBinding, not the real one: only the members this project calls.
using System;

namespace UnityEngine.InputSystem
{
    /// <summary>Ties an action to a control path ("&lt;Keyboard&gt;/space"), in the control-scheme groups it names.</summary>
    public struct InputBinding
    {
        private const char Separator = ';';

        public InputBinding(string path, string action = null, string groups = null, string processors = null, string interactions = null, string name = null)
        {
            this.path = path;
            this.action = action;
            this.groups = groups;
            this.interactions = interactions;
            this.name = name;
            id = Guid.Empty;
            isComposite = false;
            isPartOfComposite = false;
        }

        public string name { get; set; }

        public Guid id { get; set; }

        public string path { get; set; }

        public string groups { get; set; }

        public string action { get; set; }

        public string interactions { get; set; }

        public bool isComposite { get; set; }

        public bool isPartOfComposite { get; set; }

        /// <summary>A mask that lets through only the bindings in the given group.</summary>
        public static InputBinding MaskByGroup(string group) => new InputBinding { groups = group };

        /// <summary>
        /// Whether this binding passes the given mask: each field the mask sets must match (a group
        /// matches when it is one of this binding's ';'-separated groups).
        /// </summary>
        public bool Matches(InputBinding mask)
        {
            if (mask.path != null && !string.Equals(mask.path, path, StringComparison.OrdinalIgnoreCase))
                return false;
            if (mask.action != null && !string.Equals(mask.action, action, StringComparison.OrdinalIgnoreCase))
                return false;
            if (mask.name != null && !string.Equals(mask.name, name, StringComparison.OrdinalIgnoreCase))
                return false;
            if (mask.id != Guid.Empty && mask.id != id)
                return false;
            if (mask.groups != null)
            {
                if (groups == null)
                    return false;
                foreach (string group in mask.groups.Split(Separator))
                    if (Array.FindIndex(groups.Split(Separator), g => string.Equals(g, group, StringComparison.OrdinalIgnoreCase)) < 0)
                        return false;
            }
            return true;
        }

        public override string ToString() => $"{action}:{path}";
    }
}
