using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> A room's prestige bar: the prestige still needed, the room's and the item's weight. </summary>
    public class WidgetRoomPrestige : Widget
    {
        [SerializeField] private WidgetBar _bar;
        [SerializeField] private GameObject _arrowLeft;

        /// <summary> Raised when the widget has been resized. </summary>
        public event Action OnSizeRefreshed;

        public RoomInstance Room { get; private set; }
        public int BarTarget { get; private set; }
        public int BarWeight { get; private set; }
        public int ItemWeight { get; private set; }

        public void Initialise(RoomInstance room) => Room = room;

        public void SetBarTarget(int target) => BarTarget = target;

        public void SetBarWeight(int weight) => BarWeight = weight;

        public void SetItemWeight(int weight) => ItemWeight = weight;

        public void SetArrowLeft()
        {
            if (_arrowLeft != null)
                _arrowLeft.SetActive(true);
        }

        public void RefreshSize() => OnSizeRefreshed?.Invoke();

        public override void Destroy()
        {
            OnSizeRefreshed = null;
            Room = null;
        }
    }
}
