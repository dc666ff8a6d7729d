using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// A character known as a networked object, with the settings it carries (its club enrolment).
    /// </summary>
    public class CharacterNetworked : NetworkedObject
    {
        public Settings characterSettings = new Settings();

        public class Settings
        {
            public ClubMemberComponent dataClubMemberComponent = new ClubMemberComponent();
        }

        public class ClubMemberComponent
        {
            public ClubEnrolment Enrolment = new ClubEnrolment();
        }

        /// <summary> The role the character holds in its club. </summary>
        public class ClubEnrolment
        {
            public ClubMembership.Role Role;
        }
    }
}
