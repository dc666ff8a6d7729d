using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Base of the menus drawn in the world next to what they are about; each frame the menu
    /// follows the position its subclass gives.
    /// </summary>
    public abstract class InWorldMenuBase : MonoBehaviour
    {
        public virtual bool ShouldCloseOtherMenus => true;

        public virtual bool ShouldFocusOnOpen => true;

        protected abstract Vector3 GetMenuPosition();

        public virtual void CloseMenu(IHUDElement requestFrom = null)
        {
            gameObject.SetActive(false);
        }

        protected virtual void Update()
        {
            transform.position = GetMenuPosition();
        }
    }
}
