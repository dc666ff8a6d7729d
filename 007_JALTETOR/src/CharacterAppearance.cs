using System;

namespace JALTETOR
{
    /// <summary>
    /// How a character looks: its skin tone, eye colour and hair colour.
    /// </summary>
    [Serializable]
    public class CharacterAppearance
    {
        public enum SkinTone
        {
            COUNT
        }

        public enum EyeColor
        {
            COUNT
        }

        public enum HairColor
        {
            Grey,
            COUNT
        }

        /// <summary>
        /// Every hair colour, in enum order, without COUNT.
        /// </summary>
        public int CharacterRow;
        public float RangeOfActivity;

        public CharacterAppearance() { }

        public CharacterAppearance(int characterRow, float rangeOfActivity)
        {
            CharacterRow = characterRow;
            RangeOfActivity = rangeOfActivity;
        }

        public static readonly HairColor[] HairColorArray = Array.FindAll((HairColor[])Enum.GetValues(typeof(HairColor)), c => c != HairColor.COUNT);
    }
}
