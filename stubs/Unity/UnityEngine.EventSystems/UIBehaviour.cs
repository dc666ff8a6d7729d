// Stand-in for UnityEngine.EventSystems.UIBehaviour, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    /// <summary>Base of the UI components: the lifecycle hooks they override.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }

        protected virtual void OnEnable() { }

        protected virtual void Start() { }

        protected virtual void OnDisable() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnValidate() { }

        protected virtual void OnRectTransformDimensionsChange() { }

        protected virtual void OnTransformParentChanged() { }

        protected virtual void OnCanvasGroupChanged() { }

        protected virtual void OnCanvasHierarchyChanged() { }

        protected virtual void OnDidApplyAnimationProperties() { }

        public virtual bool IsActive() => isActiveAndEnabled;
    }
}
