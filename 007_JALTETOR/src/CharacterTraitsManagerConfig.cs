/*
 * Asset holding guilt-trip settings for staff and for students: for each group, a male and a
 * female string term and an int count, with no checks on their values.
 */
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterTraitsManagerConfig", menuName = "BELLENO/Config/JALTETOR/Traits/CharacterTraitsManagerConfig", order = 1)]
    public class CharacterTraitsManagerConfig : ScriptableObjectWithID
    {
        public string StaffGuiltTripTermMale;
        public string StaffGuiltTripTermFemale;
        public int StaffGuiltTripCount;
        public string StudentGuiltTripTermMale;
        public string StudentGuiltTripTermFemale;
        public int StudentGuiltTripCount;
    }

}
