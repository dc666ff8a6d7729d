using System;

namespace JALTETOR
{
    /// <summary>
    /// Objective pin filters: which pins a pin request applies to.
    /// </summary>
    public static class PIt
    {
        /// <summary> The pins of an owner, of one selectable category or of any. </summary>
        public class Filter
        {
            public Type Owner;

            public ObjectiveCategory Selectable;
        }

        public static Filter OfOwner(Type owner) => new Filter { Owner = owner };

        public static Filter OfOwnerAndSelectable(Type owner, ObjectiveCategory selectable) => new Filter { Owner = owner, Selectable = selectable };

        /// <summary> Clears the owner's pins made by the given part of the game. </summary>
        public static void ClearPinWhere(Type owner, OwnerCategories category)
        {
        }
    }
}
