using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using System;
using BELLENO.Core.Input;

namespace JALTETOR
{
    public class InspectorPage : UINavigableElement
    {
        public LocalisedString DisplayName;
        
        [SerializeField] protected Transform _root;
        [SerializeField] protected Transform _rootContent;
        [SerializeField] protected ScrollRect _scrollRect;
        [SerializeField] protected PelteNiaLayoutGroup _widgetLayoutGroup;
        [SerializeField] protected RectTransform _viewport;
        [SerializeField] private RectTransform _contentRectTransform;

        protected WidgetRegistry _widgets;
        private RectTransform _cachedScrollRectTransform;
        private float _previousScroll;
        private float _timeSinceScroll;
        private float _timeSincePressed;
        
        public override bool ShouldCloseOtherMenus => false;
        public float CachedScrollPosition { get; private set; }
        public UINavigationFocus OverrideInitialFocus { get; set; }
        protected UINavigationFocus _previousWidget;

        private bool _hasOverriddenInitialFocus;
        protected InspectorMenu _inspectorMenu;

        private int _rebuildLayout;
        
        private void Awake()
        {
#if !FINAL
            FrameRenderedScheduling.Initialize();
#endif

            _timeSinceScroll = 0;
            _timeSincePressed = 0;
            _previousScroll = 0;
        }
        
        protected virtual void OnDestroy()
        {
#if !FINAL
            FrameRenderedScheduling.Finalize();
#endif
        }
        
        public virtual void Open(ManagedEntity managedEntity)
        {
            Instance_Initialise(managedEntity);
        }

        /// <summary>
        /// The page set-up that every Open runs: the initial focus is chosen afresh and the scroll
        /// view starts at the top.
        /// </summary>
        protected void Instance_Initialise(ManagedEntity managedEntity)
        {
            _hasOverriddenInitialFocus = false;
            
            if (_scrollRect)
                _scrollRect.content.localPosition = Vector3.zero;
        }
        
        public virtual void Close()
        {
            UnfocusPage();

            _previousWidget = null;
        }

        public override UINavigationFocus GetInitialFocus()
        {
            if (!_hasOverriddenInitialFocus)
            {
                _hasOverriddenInitialFocus = true;
                
                return OverrideInitialFocus;
            }

            return _previousWidget ? _previousWidget : _widgets.Children[0].NavigationFocus;
        }
        
        public void FocusPage()
        {
            SetFocus(GetInitialFocus());
            
            gameObject.SetActive(true);
            _root.gameObject.SetActive(true);
        }

        public void UnfocusPage()
        {
            if (Core.Input.CurrentFocus != null && Core.Input.CurrentFocus.transform.IsChildOf(transform))
                Core.Input.Clear();

            gameObject.SetActive(false);
            _root.gameObject.SetActive(false);
        }

        protected void DestroyWidget(Widget widget)
        {
            _widgets.Remove(widget);

            RemoveChild(widget);
        }

        protected T AddWidget<T>(T prefab, Transform root = null) where T : Widget
        {
            return _widgets.Get<T>().Add(prefab, root ? root : _root ? _rootContent : transform);
        }

        protected virtual void Update()
        {
            UpdateCachedScrollPosition();
            UpdateScroll(0, Focus, out _);
            
            if (_rebuildLayout > 0)
            {
                _rebuildLayout--;
                
                RebuildLayoutInternal();
            }
        }

        public void RebuildLayout()
        {
            _rebuildLayout = 3;
        }
        
        private void RebuildLayoutInternal()
        {
            _contentRectTransform.gameObject.SetActive(false);
            _contentRectTransform.gameObject.SetActive(true);

            _widgetLayoutGroup.RebuildLayout();
        }

        public ScrollRect GetScrollRect()
        {
            return _root == null ? null : _scrollRect;
        }

        public RectTransform GetScrollRectTransform()
        {
            if (_cachedScrollRectTransform == null)
            {
                _cachedScrollRectTransform = (_root == null || !_scrollRect) ? null : _scrollRect.transform as RectTransform;
            }

            return _cachedScrollRectTransform;
        }

        public override void UpdateInput()
        {
            base.UpdateInput();

            if (_scrollRect == null || _scrollRect.content == null)
                return;

            if (Focus == null || !Focus.transform.IsChildOf(transform))
                return;

            var mouseScroll = RewiredInput.MousePlayer.GetAxis(RewiredConsts.Action.MouseWheel);

            mouseScroll *= Core.GameSettings.Input.ScrollSpeed;
            
            UpdateScroll(mouseScroll, Focus, out var newFocus);
            
            SetFocus(newFocus);
        }

        private bool UpdateScroll(float scrollValue, UINavigationFocus currentFocus, out UINavigationFocus newFocus)
        {
            newFocus = currentFocus;

            if (!_scrollRect.enabled || _scrollRect.content == null || !_scrollRect.viewport)
                return false;

            if (RewiredInput.PopulateRewiredInput(RewiredInput.CurrentMouseInputDevice.GetButtonDown(RewiredConsts.Action.Select)))
                _timeSincePressed = Time.unscaledTime;
            
            var delta = 0f;

            if (Mathf.Abs(scrollValue) > 0.0001f && Mathf.Abs(scrollValue) >  Mathf.Abs(_previousScroll))
            {
                float scrollAmount = (scrollValue > 0f) ? 1f : -1f;

                var scrollDelta = scrollAmount * 100;

                var content = _scrollRect.content;
                var localPosition = content.localPosition;

                delta = scrollDelta;

                localPosition = (Vector2)localPosition + new Vector2(0, delta);

                content.localPosition = localPosition;

                if (Time.unscaledTime - _timeSincePressed > 0.5f && Time.unscaledTime - _timeSinceScroll > 0.5f)
                {
                    InspectorUI.SetColliderActivity(true);
                    
                    if (RobustlyUpdateFocus())
                    {
                        newFocus = Core.Input.CurrentFocus;
                        return true;
                    }
                }

                _timeSinceScroll = Time.unscaledTime;
            }

            _previousScroll = scrollValue;
            
            if (Time.unscaledTime - _timeSincePressed > 0.5f && Time.unscaledTime - _timeSinceScroll > 0.1f)
            {
                InspectorUI.SetColliderActivity((Time.unscaledTime - _timeSinceScroll > 0.5f));
            }
            
            return false;
        }

        public void UpdateCachedScrollPosition()
        {
            if (_root)
            {
                if (_rootContent is RectTransform rectTransform)
                    CachedScrollPosition = rectTransform.anchoredPosition.y;
            }
            else if (_scrollRect)
            {
                CachedScrollPosition = _scrollRect.verticalNormalizedPosition;
            }
        }
        
        public void OnTabFocusChanged(UINavigationFocus focus)
        {
            AddWidgetNavigationToPreviousFocus(focus);

            _previousWidget = focus;
        }

        protected void AddWidgetNavigationToPreviousFocus(UINavigationFocus focus, bool resetFocus = true)
        {
            if (_previousWidget)
            {
                focus.SetPreviousSelection(_previousWidget);

                if (resetFocus)
                    _previousWidget = null;
            }
        }

        public virtual void Init(InspectorMenu inspectorMenu)
        {
            _inspectorMenu = inspectorMenu;
        }
        
        public override void SetFocus(UINavigationFocus focus)
        {
            if (focus == null)
                return;

            UINavigationManager.SetFocus(focus);
        }
    }
}
