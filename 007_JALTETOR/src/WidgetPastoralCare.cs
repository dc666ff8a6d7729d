using BELLENO.Core;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Activity widget whose title comes from the character's "pastoral_care" preference, falling
    /// back to a localised default.
    /// </summary>
    public class WidgetPastoralCare : WidgetActivity
    {
        [SerializeField]
        private TMPro.TMP_Text _textTitle;
        [SerializeField]
        private LocalisedString _locDefaultTitle;

        public override void Set(CharacterInstance character)
        {
            base.Set(character);
            if(Data_character.PreferenceInfo.ContainsKey("pastoral_care"))
            {
                _textTitle.text = Data_character.PreferenceInfo["pastoral_care"];
            }
            else
            {
                _textTitle.text = _locDefaultTitle.GetLocalisedString();
            }
        }
    }
}
