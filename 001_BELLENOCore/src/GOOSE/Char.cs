using System;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A character as the graphs see it: its entity, the name it is logged under and the
    /// interaction it is in.
    /// </summary>
    public struct Char : IComponentData, IEquatable<Char>
    {
        public Entity Entity;
        public string GUIDName;
        public JALTETOR.InteractionInstance CurInteraction;

        /// <summary>
        /// No character.
        /// </summary>
        public static Char Null => default;

        /// <summary>
        /// The social group the character is in, if it is in one.
        /// </summary>
        public bool TryGetInSocialGroup(out BELLENO.Core.Simulation.Interaction.Social social)
        {
            return Entity.TryGetComponentData(out social);
        }

        public bool Equals(Char other) => Entity == other.Entity && GUIDName == other.GUIDName;
        public override bool Equals(object obj) => obj is Char other && Equals(other);
        public override int GetHashCode() => Entity.GetHashCode();
        public static bool operator ==(Char a, Char b) => a.Equals(b);
        public static bool operator !=(Char a, Char b) => !a.Equals(b);
    }
}
