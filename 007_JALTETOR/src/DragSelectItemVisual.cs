using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The outline shown over an item while it is drag-selected; shows whether the item may be placed
    /// where it stands, in the colour it is given.
    /// </summary>
    public class DragSelectItemVisual : MonoBehaviour
    {
        private ManagedEntity _entity;

        private bool _valid = true;

        private Color _color = Color.white;

        /// <summary> True until a colour is set: the visual keeps its starting colour. </summary>
        public bool bStartColor = true;

        public void Initialise(ManagedEntity entity)
        {
            _entity = entity;
        }

        public void ShowValid(bool valid) => _valid = valid;

        public void SetColor(Color color)
        {
            if (!bStartColor)
                _color = color;
        }

        public void OnDestroy()
        {
            _entity = null;
        }
    }
}
