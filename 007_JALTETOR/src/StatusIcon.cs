using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// An icon shown over an emitter (a character or a room); subclasses pick the icon, the text
    /// and when it times out.
    /// </summary>
    public class StatusIcon : MonoBehaviour
    {
        public IStatusIconEmitter Emitter { get; private set; }
        public int Priority { get; private set; }

        /// <summary> Set once what the icon shows has finished, or been called off; the icon then hides its parts. </summary>
        protected bool _completed;
        protected bool _cancelled;

        public virtual void Initialise(IStatusIconEmitter emitter, int priority)
        {
            Emitter = emitter;
            Priority = priority;
        }

        /// <summary> True once the icon has been shown; until then it takes no completion or cancel. </summary>
        public bool IsKnown { get; private set; }

        /// <summary> The image the icon's sprite is shown in. </summary>
        [SerializeField]
        protected UnityEngine.UI.Image _icon;

        /// <summary> The room the icon reports on, for room icons. </summary>
        protected RoomInstance _room;

        public virtual void OnVisible(IStatusIconEmitter emitter) => IsKnown = true;

        public void Hide() => gameObject.SetActive(false);

        public virtual bool HasTimedOut() => false;

        public virtual Sprite GetIcon() => null;

        public virtual string GetDescription(ESex sex) => null;

        public virtual void RestoreFromSave() { }

        protected virtual void OnIconSet(AsyncOperationHandle<Sprite> handle) { }

        protected virtual void OnUpdate() { }

        protected virtual void LateUpdate() => OnUpdate();

        public virtual void Destroy()
        {
            Emitter = null;
            if (this != null)
                Object.Destroy(gameObject);
        }
    }
}
