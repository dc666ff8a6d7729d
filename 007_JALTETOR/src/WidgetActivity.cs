using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// An inspector row with an icon, a title and a description about one of a character's
    /// activities; subclasses fill it from the character.
    /// </summary>
    public class WidgetActivity : Widget
    {
        [SerializeField] public TMP_Text title;
        [SerializeField] public TMP_Text description;
        [SerializeField] private Image _icon;

        /// <summary> The character last shown by <see cref="Set"/>. </summary>
        protected CharacterInstance Data_character { get; private set; }

        public float Height { get; private set; }

        /// <summary> The layout fill the row sits in, which sets its width. </summary>
        public LayoutGroupFill parentLayoutGroupFill;

        /// <summary> Shows the icon at the given height, then lets the caller fill the texts. </summary>
        public WidgetActivity Initialise(Sprite icon, float height, Action<WidgetActivity> fill)
        {
            if (_icon != null)
                _icon.sprite = icon;
            Height = height;
            fill?.Invoke(this);
            return this;
        }

        /// <summary> The room whose activity the row shows. </summary>
        public RoomInstance Room { get; private set; }

        /// <summary> True when the row shows the room's recent activity rather than its current one. </summary>
        public bool Recent { get; private set; }

        public WidgetActivity Initialise(RoomInstance room, bool recent = false)
        {
            Room = room;
            Recent = recent;
            return this;
        }

        public virtual void Set(CharacterInstance character)
        {
            Data_character = character;
        }

        public override void Destroy()
        {
            Data_character = null;
        }
    }
}
