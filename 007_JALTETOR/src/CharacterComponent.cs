using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The scene-side part of a character: its model node, interaction table and controller, and
    /// whether it is shown.
    /// </summary>
    public class CharacterComponent : MonoBehaviour
    {
        /// <summary>
        /// Drives the state of the character's head and body.
        /// </summary>
        public class CharacterStateController : MonoBehaviour
        {
            public enum EStateController
            {
                None
            }

            public class StateHead
            {
                [Flags]
                public enum HeadFlags
                {
                    None = 0
                }
            }

            public class StateBody
            {
                [Flags]
                public enum MovementFlags
                {
                    None = 0
                }

                [Flags]
                public enum BodyFlags
                {
                    None = 0
                }
            }
        }

        public CharacterInstance parentCharacter;

        public CharacterInstance CamOwner;

        public GameObject ModelNode;

        public CharacterStateController.EStateController State;

        public TagInteractionTable InteractionTable;

        public InteractionController InteractionController;

        public FloorAreaInstance CurrentFloorArea;

        private bool _isVisible = true;

        private int _additionalLayer = -1;

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                if (ModelNode != null)
                    ModelNode.SetActive(value);
            }
        }

        private CharacterContext _context;

        /// <summary> What the character's animation events reach; its animation drives the animator on the character. </summary>
        public CharacterContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = new CharacterContext();
                    _context.AnimationController.Animator = GetComponentInChildren<Animator>();
                }
                return _context;
            }
        }

        public AnimationManager AnimationController => Context.AnimationController;

        public void Initialise()
        {
            IsVisible = _isVisible;
        }

        /// <summary>
        /// Puts the character's renderers on one more layer, for the views that draw only that layer.
        /// </summary>
        public void SetAdditionalLayer(int layer)
        {
            _additionalLayer = layer;
        }
    }
}
