using System.Linq;
using Unity.Entities;
using JALTETOR.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Messages displayed in notifications etc. Sent to @PlayerMessageManager
    /// </summary>
    public abstract class MessageInbox : MessagePopup
    {
        public abstract EInboxMessageType MessageType
        {
            get;
        }

        public MessageInboxDefinition Definition => (MessageInboxDefinition)base.defn;

        /// <summary>
        /// The message this inbox entry carries; the entry is itself that message.
        /// </summary>
        public MessageInbox Message => this;

        private float Time => UnityEngine.Time.time;
        /// <summary>
        /// An unread message with TimeoutInSeconds 0 counts as timed out at once; with 30 it times
        /// out once more than 30 seconds have passed since creation.
        /// </summary>
        public bool HasTimedOut => !HasBeenRead && (Definition.TimeoutInSeconds == 0 || Time - _timeCreated > Definition.TimeoutInSeconds);
        /// <summary>
        /// Only read messages with a positive timeout are archived, so a read message with
        /// TimeoutInSeconds 0 is never archived here.
        /// </summary>
        public bool ShouldArchive => HasBeenRead && (Definition.TimeoutInSeconds > 0 && Time - _timeCreated > Definition.TimeoutInSeconds);

        public virtual string Title => "Message";
        public override void Send()
        {
            PlayerMessageManager.Send(this);
        }
        /// <summary>
        /// Picking any choice sends the message on to the inbox manager instead of passing it to
        /// the base response handling.
        /// </summary>
        public override bool OnChoice(int choice)
        {
            Send();
            return true;
        }
        public virtual bool RelatesTo(Entity entity) => false;

        /// <summary>
        /// Captured when the instance is constructed, so age is measured from creation rather than
        /// from when the message is sent or shown.
        /// </summary>
        private readonly float _timeCreated = UnityEngine.Time.time;
        public bool HasBeenRead;

        /// <summary>
        /// When the message was made, in the same time base as ShouldArchive.
        /// </summary>
        public float TimeStamp => _timeCreated;

        public string Header => Definition != null && Definition.Title != null ? Definition.Title.ToString() : Title;

        public string Body => Definition != null && Definition.Text != null ? Definition.Text.ToString() : null;

        private static int s_lastID;

        /// <summary>
        /// Tells inbox messages apart: each message made gets the next number.
        /// </summary>
        public int ID { get; } = ++s_lastID;

        /// <summary>
        /// The large icon of the message's type, as the inbox tray shows it.
        /// </summary>
        public Sprite MessageTypeIconLarge { get; set; }

        /// <summary>
        /// Asset name of the message's type icon, as the archive loads it.
        /// </summary>
        public string IconType { get; set; }

        /// <summary>
        /// Dismisses the message unless it is closed already.
        /// </summary>
        public void Try_Dismiss()
        {
            if (CurrentStatus == Status.Closed)
                return;
            Dismiss();
            MarkAsClosed();
        }

        public void MarkAsSeen()
        {
            HasBeenRead = true;
        }

        /// <summary>
        /// Closes the message for good, so the inbox no longer shows it.
        /// </summary>
        public void Destroy()
        {
            MarkAsClosed();
        }
    }

    /// <summary>
    /// Messages displayed in the player's inbox. 
    /// Sent with a Timeout property so that they disappear from this list after that time.
    /// Sent to @PlayerMessageManager
    /// </summary>
    [System.Serializable]
    public abstract class MessageInboxDefinition : MessagePopupDefinition
    {
        public int TimeoutInSeconds = 0;
        public bool UseScaledTime = default;
        public GameObject PrefabBackground = null;
    }
}
