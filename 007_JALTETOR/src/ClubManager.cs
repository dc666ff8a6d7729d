namespace JALTETOR
{
    /// <summary>
    /// The campus clubs and their members.
    /// </summary>
    public class ClubManager
    {
        /// <summary>
        /// The setter is private, so only this class can assign the shared instance; every other
        /// caller can only read it.
        /// </summary>
        public static ClubManager Instance { get; private set; }

        public void GetAllActualClubs(object arg0, System.Collections.Generic.List<ClubMembership> arg1) { }
        public ClubDefinition GetClubDefinition(object arg0) => default;
        public ClubMembership GetActualClub(CharacterUID arg0, int arg1) => default;
        public void TriggerStudentActivity(in BELLENO.Core.Entities.ECManagedEntityRef arg0, ref ECStudent arg1, in ECRoomOccupant arg2, ECActionCommonInfo arg3, ECClubInfo arg4, bool arg5) { }
        public static void WritePriority(ref uint arg0, object arg1, object arg2, uint arg3, uint arg4, bool arg5) { }
    }
}
