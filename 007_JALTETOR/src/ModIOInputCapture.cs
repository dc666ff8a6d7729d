/*
 * Ties the mod.io UI input action set to this component's lifetime. The first OnEnable builds the
 * actions and attaches one listener to each of ten actions. Every enable and disable then turns
 * the whole set on or off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    public class ModIOInputCapture : MonoBehaviour
    {
        private InputActions_ModIO_UI _inputActions;
        ICollection<InputAction> _mouseInputActionSet;
        
        void OnEnable()
        {
            // Creating and subscribing only while _inputActions is null keeps the listeners from
            // being added again when the component is re-enabled, which would run each listener
            // twice per action.
            if (_inputActions == null)
            {
                _inputActions = new InputActions_ModIO_UI();
                _inputActions.ModIO_UI.AnyAction.performed += OnAnyActionTriggered;
                _inputActions.ModIO_UI.Cancel.performed += OnCancel;
                _inputActions.ModIO_UI.VerticalScroll.performed += OnVerticalScroll;
                _inputActions.ModIO_UI.Alternate.performed += OnAlternate;
                _inputActions.ModIO_UI.Options.performed += OnOptions;
                _inputActions.ModIO_UI.TabLeft.performed += OnTabLeft;
                _inputActions.ModIO_UI.TabRight.performed += OnTabRight;
                _inputActions.ModIO_UI.Search.performed += OnSearch;
                _inputActions.ModIO_UI.Menu.performed += OnMenu;
                _inputActions.ModIO_UI.ApplySearchFilter.performed += OnApplySearchFilter;
            }
            // Runs on every enable, including the first one right after creation.
            _inputActions.Enable();
        }

        void OnDisable()
        {
            // Disabling stops callbacks but keeps the subscriptions, so the next OnEnable only
            // needs to call Enable again.
            _inputActions.Disable();
        }

        #region UI Input listeners
        
        /// <summary>
        /// Each listener receives the action's callback context, and every listener body is empty.
        /// </summary>
        void OnAnyActionTriggered(UnityEngine.InputSystem.InputAction.CallbackContext context)
        {
        }

        void OnCancel(InputAction.CallbackContext context)
        {
        }

        void OnVerticalScroll(InputAction.CallbackContext context)
        {
        }
        
        void OnAlternate(InputAction.CallbackContext context)
        {
        }
        
        void OnOptions(InputAction.CallbackContext context)
        {
        }
        
        void OnTabLeft(InputAction.CallbackContext context)
        {
        }
        
        void OnTabRight(InputAction.CallbackContext context)
        {
        }
        
        void OnSearch(InputAction.CallbackContext context)
        {
        }
        
        void OnMenu(InputAction.CallbackContext context)
        {
        }
        
        void OnApplySearchFilter(InputAction.CallbackContext context)
        {
        }
        #endregion
    }
}
