using System;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    /// <summary> A row of the campus event editor's room list, showing one room that can be picked. </summary>
    public class SelectableRoomView : ScrollViewItem
    {
        public event Action OnSelected;
        public event Action OnHighlighted;

        /// <summary> True while this row's room is the picked one. </summary>
        public bool RoomSelected { get; set; }

        /// <summary> The room this row shows. </summary>
        public RoomInstance CurrentRoomView { get; private set; }

        public override UINavigationFocus NavigationFocus => null;

        public void SetRoom(RoomInstance room) => CurrentRoomView = room;

        public void Select() => OnSelected?.Invoke();

        public void Highlight() => OnHighlighted?.Invoke();
    }
}
