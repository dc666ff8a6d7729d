/*
 * Declares an animated inspector panel tied to one sandbox mode. It holds serialized references to
 * a select button, an array of mode icon sprites, name and description texts, a list of setting
 * texts and a list of setting root objects. It also keeps a back-reference to the owning
 * SandboxCreateNewMenu. Setup and InitialiseForMode both take an ESandboxMode from that menu.
 */
using System.Collections.Generic;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class SandboxCreateNewModeInspector :
        AnimatedMenuBase
    {
        [SerializeField]
        private UIButton _selectButton;

        [SerializeField]
        private Sprite[] _modeIconTextures;

        [SerializeField]
        private TMPro.TMP_Text _modeNameText;

        [SerializeField]
        private Image _modeIcon;

        [SerializeField]
        private TMPro.TMP_Text _modeDescriptionText;

        [SerializeField]
        private List<TMPro.TMP_Text> _modeSettingsText;

        [SerializeField]
        private List<GameObject> _modeSettingsRootObjects;

        /// <summary>
        /// Null until assigned, since reference fields default to null.
        /// </summary>
        private SandboxCreateNewMenu _parentMenu;

        public override bool ShouldCloseOtherMenus
        {
            get
            {
                // Returns false for this panel, overriding the base menu setting.
                return default(bool);
            }
        }

        public override bool ShouldFocusOnOpen
        {
            get
            {
                // Also returns false, overriding the base focus behaviour.
                return default(bool);
            }
        }

        public void Setup(
          SandboxCreateNewMenu parentMenu,
          SandboxCreateNewMenu.ESandboxMode mode)
        {
        }

        public void InitialiseForMode(SandboxCreateNewMenu.ESandboxMode mode)
        {
        }

        public override void OpenMenu()
        {
        }

        public override void CloseMenu(IHUDElement requestFrom = null)
        {
        }

        public override void UpdateInput()
        {
        }

        public void OnSelectButtonPressed()
        {
        }
    }
}
