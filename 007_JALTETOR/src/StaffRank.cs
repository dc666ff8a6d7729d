/*
 * Serializable rank entry that pairs an EStaffRank with a NextLevel number and with male and
 * female localised titles; GetTitleLocalised selects by ESex.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [TokenAttribute(Token = "0x20009B8")]
    [SerializableAttribute]
    public class StaffRank
    {
        public EStaffRank Rank;
        
        /// <summary>
        /// This is a plain equality test against the stored Rank, so it returns true for exactly
        /// one rank value.
        /// </summary>
        public bool IsRank(EStaffRank rank) => Rank == rank;
        
        [TokenAttribute(Token = "0x400261F")]
        [FieldOffsetAttribute(Offset = "0x10")]
        public int NextLevel;

        [TokenAttribute(Token = "0x4002620")]
        [FieldOffsetAttribute(Offset = "0x18")]
        public LocalisedString TitleMale;

        [TokenAttribute(Token = "0x4002621")]
        [FieldOffsetAttribute(Offset = "0x28")]
        public LocalisedString TitleFemale;

        [TokenAttribute(Token = "0x60025B6")]
        [AddressAttribute(RVA = "0xB8F950", Offset = "0xB8E350", VA = "0x180B8F950")]
        public LocalisedString GetTitleLocalised(ESex sex)
        {
            return default(LocalisedString);
        }
    }
}
