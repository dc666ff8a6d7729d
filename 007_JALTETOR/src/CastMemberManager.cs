using System.Collections.Generic;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the main character, the cast members and the staff among them.
    /// </summary>
    public class CastMemberManager
    {
        private readonly List<CastMember> _castMembers = new List<CastMember>();

        private readonly List<ManagedEntity> _staffMembers = new List<ManagedEntity>();

        private ManagedEntity _mainCharacter;

        public ManagedEntity GetMainCharacter() => _mainCharacter;

        public List<CastMember> GetCastMembers() => _castMembers;

        public List<ManagedEntity> GetStaffMembers() => _staffMembers;
    }
}
