using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Links one member entity to a club, along with its XP, satisfaction and join time.
    /// </summary>
    public class ClubMembership
    {
        public enum Role
        {
            Member,
            Mole
        }

        public ClubDefinition Club;
        public Entity Member;

        public XPLevel XP;
        
        public float Satisfaction;

        public float TimeJoined;

        public ClubDefinition.ClubLevel GetClubLevel()
        {
            // Can return null if the XP level is beyond the club's highest level.
            return Club.GetLevel(XP.Level);
        }

        public int Rank;

        public int ClubUID => Club.ID;

        public UniqueActionContext UniqueActionContext;

        /// <summary>
        /// The member's standing in the club, as the student inspector shows it.
        /// </summary>
        public MembershipQualification qualification => new MembershipQualification(this);

        public readonly struct MembershipQualification
        {
            private readonly ClubMembership _membership;

            public MembershipQualification(ClubMembership membership)
            {
                _membership = membership;
            }

            /// <summary>
            /// The member's level in the club, as text.
            /// </summary>
            public string name(StudentInstance student) => _membership.XP.Level.ToString();
        }
    }
}
