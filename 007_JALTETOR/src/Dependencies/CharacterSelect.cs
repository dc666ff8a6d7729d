using System.Collections.Generic;

namespace JALTETOR.Dependencies
{
    /// <summary>
    /// The registry of characters by sex and name: each pair gets one row, whose index is also
    /// the character's appearance reference.
    /// </summary>
    public static class CharacterSelect
    {
        private static readonly List<(ESex Sex, CharacterName Name)> _characters = new List<(ESex, CharacterName)>();
        private static readonly Dictionary<int, float> _rangeOfActivity = new Dictionary<int, float>();

        /// <summary>The row of this character, added when it is not listed yet.</summary>
        public static int EnumToEDB(ESex sex, CharacterName name)
        {
            int index = _characters.IndexOf((sex, name));
            if (index >= 0)
                return index;
            _characters.Add((sex, name));
            return _characters.Count - 1;
        }

        public static int GetEdbCharacterFromApprearanceRef(int appearanceRef)
        {
            return appearanceRef >= 0 && appearanceRef < _characters.Count ? appearanceRef : -1;
        }

        /// <summary>How far the character ranges from its post; 1 unless set otherwise.</summary>
        public static float GetRangeOfActivity(CharacterName name)
        {
            for (int i = 0; i < _characters.Count; i++)
            {
                if (_characters[i].Name.Equals(name) && _rangeOfActivity.TryGetValue(i, out float range))
                    return range;
            }
            return 1f;
        }
    }
}
