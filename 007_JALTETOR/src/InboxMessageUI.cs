using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Base of the inbox panels, one per message type: opened with a message, closed by the player,
    /// telling the inbox when it closes.
    /// </summary>
    public abstract class InboxMessageUI : MonoBehaviour, IInboxMessageUI
    {
        [SerializeField]
        private EInboxMessageType _messageType;

        protected MessageInbox _message;

        private Animation _animation;

        public EInboxMessageType MessageType => _messageType;

        /// <summary>
        /// The menu the panel sits in.
        /// </summary>
        protected IHUDElement Owner => GetComponentInParent<MenuBase>();

        public bool IsOpen { get; private set; }

        public event Action OnClose;

        public virtual void Open(MessageInbox messageIn)
        {
            _message = messageIn;
            IsOpen = true;
            gameObject.SetActive(true);
        }

        public virtual void Close()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            gameObject.SetActive(false);
            OnClose?.Invoke();
        }

        public void SetAnim(Animation animation)
        {
            _animation = animation;
        }
    }
}
