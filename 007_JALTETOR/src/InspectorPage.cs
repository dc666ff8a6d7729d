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

        protected readonly InspectorContext _context = new InspectorContext();

        protected readonly GameData _dataManager = new GameData();

        protected UIManager _uiManager => UIManager.Instance;
        protected WorldManager _worldManager => WorldManager.Instance;

        /// <summary> The game's data as the pages look it up. </summary>
        public class GameData
        {
            /// <summary> The running instance of a game system that exists once. </summary>
            public T GetSingleton<T>() where T : BELLENO.Core.StaticGameSystem<T> => BELLENO.Core.StaticGameSystem<T>.Instance;

            /// <summary> The records of type T that the page can look through; none are held. </summary>
            public System.Collections.Generic.IEnumerable<T> Query<T>() => Array.Empty<T>();

            /// <summary> The data of type T that links the two entities, or none. </summary>
            public T GetRelationshipData<T>(int first, int second) => default;

            /// <summary> The link of type T between the two entities, or none. </summary>
            public T GetRelationship<T>(int first, int second) => default;
        }
        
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
            _context.FacilityManager.CurrentRoom = (managedEntity as FloorAreaInstance)?.Room;
            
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
            UpdateScroll(0, CurrentFocus, out _);
            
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

            _widgetLayoutGroup.Rebuild();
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

            if (CurrentFocus == null || !CurrentFocus.transform.IsChildOf(transform))
                return;

            var mouseScroll = RewiredInput.MousePlayer.GetAxis(RewiredConsts.Action.MouseWheel);

            mouseScroll *= Core.GameSettings.Input.ScrollSpeed;
            
            UpdateScroll(mouseScroll, CurrentFocus, out var newFocus);
            
            SetFocus(newFocus);
        }

        public bool UpdateScroll(float scrollValue, UINavigationFocus currentFocus, out UINavigationFocus newFocus)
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

        /// <summary> Destroys a widget the page spawned (the registry has already let go of it). </summary>
        protected void RemoveChild(Widget widget)
        {
            if (widget != null)
                Destroy(widget.gameObject);
        }

        /// <summary>
        /// After a scroll, moves the focus to the first widget that is now inside the viewport;
        /// false when none is.
        /// </summary>
        protected bool RobustlyUpdateFocus()
        {
            foreach (var widget in _widgets.Children)
            {
                var focus = widget.NavigationFocus;

                if (focus != null && focus.IsTargetInView(_viewport))
                {
                    UINavigationManager.SetFocus(focus);
                    return true;
                }
            }

            return false;
        }

        /// <summary> Adds a new element of type T to the page's content. </summary>
        protected T AddElement<T>() where T : Component
        {
            var element = new GameObject(typeof(T).Name).AddComponent<T>();
            element.transform.SetParent(_rootContent ? _rootContent : transform, false);
            return element;
        }

        /// <summary> Adds a satisfaction bar with its icon and tooltip; a thermal bar also shows the temperature. </summary>
        protected void AddBar(JALTETOR.UI.UIConfig uiConfig, float value, Sprite sprite, LocalisedString tooltip, bool forceReset, int temperature, bool thermal)
        {
            if (thermal)
                AddElement<WidgetThermalComfortBar>().SetWithTooltip(value, temperature, sprite, tooltip);
            else
                AddElement<WidgetBarWithIcon>().SetWithTooltip(value, sprite, tooltip, forceReset);
        }

        /// <summary> Removes every element added to the page's content. </summary>
        protected void ClearAllElements()
        {
            Transform root = _rootContent ? _rootContent : transform;
            for (int i = root.childCount - 1; i >= 0; i--)
                UnityEngine.Object.Destroy(root.GetChild(i).gameObject);
        }

        /// <summary> Sets the label of the menu's tab at the index. </summary>
        protected void _SetTabText(int tabIndex, string text)
        {
            if (_inspectorMenu != null)
                _inspectorMenu.SetTabText(tabIndex, text);
        }

        /// <summary> Opens the inspector on the managed entity behind the entity, through open. </summary>
        protected void _OpenInspector(Unity.Entities.Entity entity, Action<ManagedEntity> open)
        {
            if (entity.TryGetManagedRef(out ManagedEntity managedEntity))
                open(managedEntity);
        }

        protected T GetCurrentInspected<T>(ManagedEntity managedEntity) where T : ManagedEntity => managedEntity as T;

        /// <summary> Moves the element to the top of the page. </summary>
        protected void NextFirst<T>(T element) where T : Component => element.transform.SetAsFirstSibling();

        public bool HasFocusableWidgets() => _widgets != null && _widgets.Children.Exists(widget => widget != null && widget.NavigationFocus != null);

        protected virtual void Refresh(bool updateScrollPosition)
        {
            if (updateScrollPosition)
                UpdateCachedScrollPosition();

            RebuildLayout();
        }
    }
}
