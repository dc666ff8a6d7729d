/*
 * Three strings naming a character: first and last name terms plus a user-specified name.
 */
namespace JALTETOR
{
    public struct CharacterNameSaveData
    {
        public string FirstNameTerm;
        public string LastNameTerm;
        public string UserSpecifiedName;
    }
}
