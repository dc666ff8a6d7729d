/*
 * Pairs a UI tab with its inspector page and forwards the page's work to that page: visibility,
 * focus, scrolling and the display name. Menu stays null until Init runs, and Init also
 * initialises the page with the same menu.
 */
#nullable enable

using System;
using JALTETOR.UI;
using BELLENO.Core.UI;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class InspectorTab
    {
        public UITab Tab;
        public InspectorPage Page;

        public InspectorMenu? Menu { get; private set; }

        /// <summary> The stats tab of the open inspector, set when its tabs register. </summary>
        public static InspectorTab Stats { get; set; }

        /// <summary> The focus the last scroll of the page left on. </summary>
        public UINavigationFocus? ScrollFocus { get; set; }

        public LocalisedString DisplayName => Page.DisplayName;

        public UINavigationFocus? Focus => Page.CurrentFocus;

        /// <summary>
        /// GetScrollRect is called twice; the result is false when the page has no scroll rect or
        /// it is disabled.
        /// </summary>
        public bool PageScrollEnabled => Page.GetScrollRect() != null && Page.GetScrollRect().enabled;

        public void Init(InspectorMenu menu)
        {
            Menu = menu;
            Page.Init(menu);
        }

        public void SetVisibility(bool visible) => Page.gameObject.SetActive(visible);

        public void FocusPage() => Page.FocusPage();

        public bool HasFocusableWidgets() => Page.HasFocusableWidgets();

        /// <summary>
        /// True only for a non-null focus whose transform is the page's transform or lies beneath
        /// it, since IsChildOf also counts the transform itself.
        /// </summary>
        public bool HasFocusOnPage(UINavigationFocus focus) => focus != null && focus.transform.IsChildOf(Page.transform);

        public void OnTabFocusChanged(UINavigationFocus focus) => Page.OnTabFocusChanged(focus);

        /// <summary>
        /// The null-forgiving operator lets a null currentFocus reach the page unchanged.
        /// </summary>
        public bool UpdateScroll(float scrollValue, UINavigationFocus? currentFocus, out UINavigationFocus? newFocus)
            => Page.UpdateScroll(scrollValue, currentFocus!, out newFocus);
    }
}
