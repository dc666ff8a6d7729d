/*
 * Declares a widget for a student archetype. It is wired in the editor to an icon image, a name
 * text and a description text, and keeps a handle for an asynchronously loaded icon sprite.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using TMPro;
using BELLENO.Core.Addressables;

namespace JALTETOR {
    public class WidgetPersonality : Widget {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private TMP_Text _textName;
        [SerializeField]
        private TMP_Text _textDescription;

        private SpriteAsyncOperationHandle _iconOperationHandle;

        public void Set(StudentArchetypeDefinition archetype, ESex sex) {
        }

        private void Set(AssetReferenceAtlasedSprite icon, string archetypeName, string desc) {
        }

        public override void Destroy() {
        }
    }
}
