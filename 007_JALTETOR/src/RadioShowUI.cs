/*
 * References an animator and TMP text fields for a radio show's DJ name and show name. Show takes
 * either a DJ and a show, or a music definition.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR {
    public class RadioShowUI : MonoBehaviour {
        [SerializeField]
        Animator _animator;
        [SerializeField]
        TMP_Text _textDJName;
        [SerializeField]
        TMP_Text _textShowName;

        public void Show(RadioDJDefinition dj, RadioShowDefinition show) {

        }

        public void Show(MusicDefinition music) {

        }
    }
}
