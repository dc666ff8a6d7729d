/*
 * Keeps this object's HorizontalOrVerticalLayoutGroup and ContentSizeFitter configured from a few
 * serialized settings and forces the layout to reflow. Property setters, Awake and OnEnable call
 * Validate, while Unity's canvas, transform and animation callbacks call Rebuild.
 * VerifyLayoutGroup swaps the group type to match the axis, sizes each PelteNiaLayoutElement,
 * derives padding and spacing, and then sets child control, fitter modes and alignment, with later
 * writes overriding earlier ones. Rebuild then either queues a normal layout rebuild or, when
 * spacing is below the minimum, toggles the group now and over the next frames, handing off to a
 * StructuredLayoutRebuilder when one was found.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Profiling;
using UnityEngine.UI;

namespace BELLENO.Core.UI.LayoutGroup
{
    /// <summary>
    /// Both required components are read from this same GameObject, so the anchor and pivot edits
    /// in VerifyLayoutGroup land on a single RectTransform. ExecuteAlways runs these callbacks in
    /// edit mode too, which is why replacing a group chooses between Destroy and DestroyImmediate
    /// using Application.isPlaying.
    /// </summary>
    [RequireComponent(typeof(HorizontalOrVerticalLayoutGroup), typeof(ContentSizeFitter))]
    [DisallowMultipleComponent, ExecuteAlways]
    public class PelteNiaLayoutGroup : UIBehaviour
    {
        /// <summary>
        /// The alignment of the children of the layout on the horizontal access.
        /// </summary>
        public enum HorizontalAlignment
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// A single end-of-frame wait object, shared by every instance's DelayedDisable coroutine
        /// instead of allocating one per run.
        /// </summary>
        private static readonly WaitForEndOfFrame _wait = new WaitForEndOfFrame();

        /// <summary>
        /// The alignment of the children of the layout on the vertical access.
        /// </summary>
        public enum VerticalAlignment
        {
            Top,
            Middle,
            Bottom
        }
        
        /// <summary>
        /// When content size fitter is set to expand the layout, should we resize the content to fit the layout?
        /// </summary>
        public enum ResizeMode
        {
            /// <summary>
            /// On the cross axis (vertical mode on a horizontal layout, horizontal mode on a
            /// vertical one), child control, force expand and scale are all off and the fitter is
            /// unconstrained. On the main axis the fitter uses preferred size.
            /// </summary>
            Unconstrained,
            /// <summary>
            /// On the cross axis, children are controlled and force-expanded but not scaled, and
            /// the fitter uses preferred size. On the main axis the fitter is left unconstrained.
            /// </summary>
            ResizeLayoutGroupToFitContents,
            /// <summary>
            /// On the cross axis, this is the same as the previous mode but with child scale turned
            /// on. On the main axis the fitter is left unconstrained.
            /// </summary>
            ResizeContentsToFitLayoutGroup
        }

        /// <summary>
        /// Chooses which layout group type is enforced, whether each element is sized from PelteNia
        /// X or Y, and which pair of padding ends is averaged.
        /// </summary>
        [SerializeField]
        private RectTransform.Axis _axis;
        [SerializeField]
        private VerticalAlignment _verticalAlignment;
        [SerializeField]
        private HorizontalAlignment _horizontalAlignment;
        /// <summary>
        /// These per-dimension modes map onto child control, force expand, scale and fitter modes
        /// as described on ResizeMode; which one counts as the cross axis depends on _axis.
        /// </summary>
        [SerializeField]
        private ResizeMode _verticalResizeMode;
        [SerializeField]
        private ResizeMode _horizontalResizeMode;
        /// <summary>
        /// This is a lower bound on the total that is divided among the children as spacing.
        /// Rebuild also compares the group's current spacing with it to choose the forced reflow
        /// path.
        /// </summary>
        [SerializeField]
        private float _minimumSpacing;
        /// <summary>
        /// Along the axis, the two ends of this padding are averaged and applied evenly; across the
        /// axis they pass through unchanged.
        /// </summary>
        [SerializeField]
        private RectOffset _padding;
        /// <summary>
        /// Only TopLayoutTransform reads this; nothing here reorders children.
        /// </summary>
        [SerializeField]
        private bool _reverseOrder;

        /// <summary>
        /// These references are serialized, but VerifyLayoutGroup refetches both components from
        /// this GameObject on every call, so the stored values are overwritten.
        /// </summary>
        [SerializeField]
        private HorizontalOrVerticalLayoutGroup _layoutGroup;
        [SerializeField]
        private ContentSizeFitter _contentSizeFitter;
        
        /// <summary>
        /// Not serialized, so it is null after a load until Validate finds it again. Rebuild takes
        /// the structured path only while this is set.
        /// </summary>
        [System.NonSerialized]
        private StructuredLayoutRebuilder _structuredLayoutRebuilder;
        
        /// <summary>
        /// Every set runs a full Validate, so the components are reconfigured and rebuilt even when
        /// the value is unchanged.
        /// </summary>
        public float MinimumSpacing
        {
            get { return _minimumSpacing; }
            set
            {
                _minimumSpacing = value;

                Validate();
            }
        }

        /// <summary>
        /// The given RectOffset is stored by reference, so later edits to that object are not
        /// applied until something else calls Validate.
        /// </summary>
        public RectOffset Padding
        {
            get { return _padding; }
            set 
            {
                _padding = value;

                Validate();
            }
        }

        /// <summary>
        /// Awake and OnEnable validate so the components are checked and configured before the
        /// first reflow; with ExecuteAlways this also happens in edit mode.
        /// </summary>
        protected override void Awake()
        {
            Validate();
        }

        protected override void OnEnable()
        {
            Validate();
        }

        /// <summary>
        /// Changes to canvas groups, the canvas hierarchy, the parent, children, size and animated
        /// properties all lead to Rebuild with its default arguments.
        /// </summary>
        protected override void OnCanvasGroupChanged()
        {
            Rebuild();
        }

        protected override void OnCanvasHierarchyChanged()
        {
            Rebuild();
        }

        protected override void OnTransformParentChanged()
        {
            Rebuild();
        }

        /// <summary>
        /// This is not an override: Unity calls this message by name when direct children are
        /// added, removed or reordered.
        /// </summary>
        private void OnTransformChildrenChanged()
        {
            Rebuild();
        }

        /// <summary>
        /// The content changed in a way the layout events don't tell: reflow it, as they do.
        /// </summary>
        /// <summary>
        /// Points up-navigation of every focusable element in the layout at focus.
        /// </summary>
        public void SetNavigationOnUp(UINavigationFocus focus)
        {
            // GetComponentsInChildren returns only active components, including any on this object
            // itself.
            foreach (UINavigationFocus element in GetComponentsInChildren<UINavigationFocus>())
                element.SetNavigationOnUp(focus);
        }

        /// <summary>
        /// The first active child in layout order (the last child when the order is reversed);
        /// null when no child is active.
        /// </summary>
        public RectTransform TopLayoutTransform
        {
            get
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    // With _reverseOrder set, the index counts down from the last child; for
                    // example, with 3 children, i = 0 checks child 2.
                    Transform child = transform.GetChild(_reverseOrder ? transform.childCount - 1 - i : i);
                    // activeSelf checks only the child's own flag, not whether an ancestor is
                    // inactive. A child without a RectTransform yields null from the cast.
                    if (child.gameObject.activeSelf)
                        return child as RectTransform;
                }
                return null;
            }
        }

        /// <summary>
        /// This behaves like an event-driven reflow: Rebuild with no structured request and the
        /// delayed toggling allowed.
        /// </summary>
        public void MarkDirty()
        {
            Rebuild();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            Rebuild();
        }

        protected override void OnDidApplyAnimationProperties()
        {
            Rebuild();
        }
        
        /// <summary>
        /// Rebuild calls VerifyLayoutGroup as well, so one Validate configures the components twice
        /// before the reflow.
        /// </summary>
        public void Validate()
        {
            // Unity's bool conversion treats a destroyed object as false, so the lookup runs again
            // only when there is no live cached rebuilder.
            _structuredLayoutRebuilder = _structuredLayoutRebuilder ? _structuredLayoutRebuilder : gameObject.GetComponentInChildrenOrAbove<StructuredLayoutRebuilder>();
            
            VerifyLayoutGroup();
            
            Rebuild();
        }

        /// <summary>
        /// structuredRebuild forces the heavy path. ignoreDelayedDisable matters only when no
        /// StructuredLayoutRebuilder is cached, and there it skips the toggling entirely.
        /// </summary>
        public void Rebuild(bool structuredRebuild = false, bool ignoreDelayedDisable = false)
        {
            VerifyLayoutGroup();

            // The spacing compared here is the per-child value that VerifyLayoutGroup just set.
            // For example, a total of 20 shared by 4 children gives 5, which is below a minimum of
            // 20, so the forced path runs instead of a plain mark for rebuild.
            if (structuredRebuild || _layoutGroup.spacing < _minimumSpacing)
            {
                if (_structuredLayoutRebuilder)
                {
                    // seems that no matter how many times we rebuild the layoutgroup or set its spacing, it doesnt seem to figure out
                    // it needs to change the spacing values of the actual content - the clue is also in the fact that manual changes
                    // in the inspector update it because we effectively hit a rebuild of the layout anyway


                    // essentially this forces two rebuilds, one after the current frame, and another after the next frame, which appears
                    // to be what causes it to correctly update when changing the child count
                    ManualDelayedDisable();
                    // This toggles the group now, again at the end of this frame, and once more on
                    // the next frame; StartCoroutine needs this component's GameObject to be
                    // active.
                    StartCoroutine(DelayedDisable());

                    // The rebuilder then calls Rebuild with default arguments on each group it
                    // holds.
                    _structuredLayoutRebuilder.Rebuild();

                    return;
                }
                
                // This path has no StructuredLayoutRebuilder; the profiler sample covers only the
                // toggling.
                Profiler.BeginSample(nameof(Rebuild));

                // seems that no matter how many times we rebuild the layoutgroup or set its spacing, it doesnt seem to figure out
                // it needs to change the spacing values of the actual content - the clue is also in the fact that manual changes
                // in the inspector update it because we effectively hit a rebuild of the layout anyway
                if (ignoreDelayedDisable == false)
                {
                    // essentially this forces two rebuilds, one after the current frame, and another after the next frame, which appears
                    // to be what causes it to correctly update when changing the child count
                    ManualDelayedDisable();
                    StartCoroutine(DelayedDisable());
                }

                Profiler.EndSample();

                return;
            }
            
            // This is the common path: spacing already meets the minimum, so only a normal layout
            // rebuild is queued for this RectTransform.
            LayoutRebuilder.MarkLayoutForRebuild(this.GetComponent<RectTransform>());
        }
        
        /// <summary>
        /// Despite its name, this toggles immediately. Switching the group off and on runs its
        /// OnDisable and OnEnable, which in Unity UI mark its layout for rebuild.
        /// </summary>
        public void ManualDelayedDisable()
        {
            _layoutGroup.enabled = false;
            _layoutGroup.enabled = true;
        }

        /// <summary>
        /// The first toggle waits until this frame has rendered; the yield of null then resumes in
        /// the following frame for the second toggle.
        /// </summary>
        private IEnumerator DelayedDisable()
        {
            yield return _wait;

            ManualDelayedDisable();

            // The second toggle happens one frame after the end-of-frame toggle, which gives two
            // rebuilds after the immediate one.
            yield return null;

            ManualDelayedDisable();
        }

        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "<Pending>")]
        private void VerifyLayoutGroup()
        {
            // Both components are fetched again on each call, so a group swapped in below or
            // changed in the inspector is picked up.
            _layoutGroup = gameObject.GetComponent<HorizontalOrVerticalLayoutGroup>();

            _contentSizeFitter = gameObject.GetComponent<ContentSizeFitter>();

            // Any exception in this block, such as one from a missing component, is swallowed, and
            // configuration continues with the axis switch.
            try
            {
                RectTransform layoutGroupRectTransform = _layoutGroup.gameObject.GetComponent<RectTransform>();
                RectTransform contentSizeFitterRectTransform = _contentSizeFitter.gameObject.GetComponent<RectTransform>();

                // On the vertical axis, the anchors span the parent's full height (y from 0 to 1)
                // with x kept inside 0..1, and the pivot sits at the top. Both transforms are the
                // same object, so the fitter's writes come last and win.
                if (_axis == RectTransform.Axis.Vertical)
                {
                    layoutGroupRectTransform.anchorMax = new Vector2(Mathf.Min(1f, layoutGroupRectTransform.anchorMax.x), 1f);
                    layoutGroupRectTransform.anchorMin = new Vector2(Mathf.Max(0f, layoutGroupRectTransform.anchorMin.x), 0f);

                    contentSizeFitterRectTransform.anchorMax = new Vector2(Mathf.Min(1f, contentSizeFitterRectTransform.anchorMax.x), 1f);
                    contentSizeFitterRectTransform.anchorMin = new Vector2(Mathf.Max(0f, contentSizeFitterRectTransform.anchorMin.x), 0f);

                    layoutGroupRectTransform.pivot = new Vector2(Mathf.Clamp(layoutGroupRectTransform.pivot.x, 0f, 1f), 1f);
                    contentSizeFitterRectTransform.pivot = new Vector2(contentSizeFitterRectTransform.pivot.x, 1f);
                }
                else
                {
                    // On the horizontal axis, the anchors span the full width (x from 0 to 1), the
                    // top anchor's y is capped at 1, and the pivot sits on the right edge with its
                    // y clamped to 0..1.
                    layoutGroupRectTransform.anchorMax = new Vector2(1f, Mathf.Min(1f, layoutGroupRectTransform.anchorMax.y));
                    layoutGroupRectTransform.anchorMin = new Vector2(0f, layoutGroupRectTransform.anchorMin.y);

                    contentSizeFitterRectTransform.anchorMax = new Vector2(1f, Mathf.Min(1f, contentSizeFitterRectTransform.anchorMax.y));
                    contentSizeFitterRectTransform.anchorMin = new Vector2(0f, contentSizeFitterRectTransform.anchorMin.y);

                    layoutGroupRectTransform.pivot = new Vector2(1f, Mathf.Clamp(layoutGroupRectTransform.pivot.y, 0f, 1f));
                    contentSizeFitterRectTransform.pivot = new Vector2(1f, contentSizeFitterRectTransform.pivot.y);
                }
            }
            catch (System.Exception)
            {
            }

            switch (_axis)
            {
                case RectTransform.Axis.Horizontal:
                    {
                        // Only a VerticalLayoutGroup is swapped out; when the group is neither
                        // type, nothing is replaced.
                        if (!(_layoutGroup is HorizontalLayoutGroup))
                        {
                            // we replace rather horizontal/vertical groups so can keep serialized settings
                            if (_layoutGroup is VerticalLayoutGroup)
                            {
                                HorizontalLayoutGroup newLayoutGroup;

                                // In play mode, Destroy takes effect later in the frame, so the
                                // new group is added disabled and enabled after the reference
                                // switch. In edit mode, DestroyImmediate removes the old group at
                                // once.
                                if (Application.isPlaying)
                                {
                                    newLayoutGroup = gameObject.AddComponent<HorizontalLayoutGroup>();
                                    newLayoutGroup.enabled = false;

                                    Destroy(_layoutGroup);

                                    _layoutGroup = newLayoutGroup;
                                    _layoutGroup.enabled = true;
                                }
                                else
                                {
                                    newLayoutGroup = gameObject.AddComponent<HorizontalLayoutGroup>();

                                    DestroyImmediate(_layoutGroup);

                                    _layoutGroup = newLayoutGroup;
                                }
                            }
                        }

                        // These calls run before the mode-specific settings below, which then
                        // overwrite the fitter modes they set.
                        SetLayoutGroupSpacingAndPadding();
                        SetContentSizeFitterParameters();

                        switch (_verticalResizeMode)
                        {
                            case ResizeMode.ResizeLayoutGroupToFitContents:
                                _layoutGroup.childControlHeight = true;
                                _layoutGroup.childForceExpandHeight = true;
                                _layoutGroup.childScaleHeight = false;
                                break;
                            case ResizeMode.ResizeContentsToFitLayoutGroup:
                                _layoutGroup.childControlHeight = true;
                                _layoutGroup.childForceExpandHeight = true;
                                _layoutGroup.childScaleHeight = true;
                                break;
                            case ResizeMode.Unconstrained:
                            default:
                                _layoutGroup.childControlHeight = false;
                                _layoutGroup.childForceExpandHeight = false;
                                _layoutGroup.childScaleHeight = false;
                                break;
                        }

                        // The main axis (width) follows the horizontal resize mode.
                        _layoutGroup.childControlWidth = true;
                        // For example, ResizeContentsToFitLayoutGroup gives force expand false and
                        // scale true, while Unconstrained turns both off but keeps control on.
                        _layoutGroup.childForceExpandWidth = _horizontalResizeMode == ResizeMode.ResizeLayoutGroupToFitContents;
                        _layoutGroup.childScaleWidth = _horizontalResizeMode == ResizeMode.ResizeContentsToFitLayoutGroup;

                        // The main-axis fit is the inverse of the cross-axis rule. For example,
                        // horizontal Unconstrained with vertical ResizeLayoutGroupToFitContents
                        // makes both fits PreferredSize.
                        _contentSizeFitter.horizontalFit = _horizontalResizeMode == ResizeMode.Unconstrained ? ContentSizeFitter.FitMode.PreferredSize : ContentSizeFitter.FitMode.Unconstrained;
                        _contentSizeFitter.verticalFit = _verticalResizeMode != ResizeMode.Unconstrained ? ContentSizeFitter.FitMode.PreferredSize : ContentSizeFitter.FitMode.Unconstrained;

                        // This alignment is provisional; SetLayoutGroupAlignment at the end of the
                        // method replaces it.
                        SetChildAlignment(TextAnchor.MiddleLeft);
                    }
                    break;
                case RectTransform.Axis.Vertical:
                    {
                        if (!(_layoutGroup is VerticalLayoutGroup))
                        {
                            // we replace rather horizontal/vertical groups so can keep serialized settings
                            if (_layoutGroup is HorizontalLayoutGroup)
                            {
                                VerticalLayoutGroup newLayoutGroup;
                                if (Application.isPlaying)
                                {
                                    newLayoutGroup = gameObject.AddComponent<VerticalLayoutGroup>();
                                    newLayoutGroup.enabled = false;

                                    Destroy(_layoutGroup);

                                    _layoutGroup = newLayoutGroup;
                                    _layoutGroup.enabled = true;
                                }
                                else
                                {
                                    newLayoutGroup = gameObject.AddComponent<VerticalLayoutGroup>();
                                    DestroyImmediate(_layoutGroup);
                                    _layoutGroup = newLayoutGroup;
                                }
                            } 
                        }

                        SetLayoutGroupSpacingAndPadding();
                        SetContentSizeFitterParameters();

                        // Here the horizontal mode drives the cross axis, mirroring the
                        // vertical-mode switch in the horizontal case.
                        switch (_horizontalResizeMode)
                        {
                            case ResizeMode.ResizeLayoutGroupToFitContents:
                                _layoutGroup.childControlWidth = true;
                                _layoutGroup.childForceExpandWidth = true;
                                _layoutGroup.childScaleWidth = false;
                                break;
                            case ResizeMode.ResizeContentsToFitLayoutGroup:
                                _layoutGroup.childControlWidth = true;
                                _layoutGroup.childForceExpandWidth = true;
                                _layoutGroup.childScaleWidth = true;
                                break;
                            case ResizeMode.Unconstrained:
                            default:
                                _layoutGroup.childControlWidth = false;
                                _layoutGroup.childForceExpandWidth = false;
                                _layoutGroup.childScaleWidth = false;
                                break;
                        }

                        // On the main axis (height), control follows
                        // ResizeLayoutGroupToFitContents, force expand follows
                        // ResizeContentsToFitLayoutGroup, and child scale is always on. For
                        // example, Unconstrained gives false, false, true.
                        SetLayoutGroupChild(_verticalResizeMode == ResizeMode.ResizeLayoutGroupToFitContents, _verticalResizeMode == ResizeMode.ResizeContentsToFitLayoutGroup, true);

                        // For example, horizontal ResizeContentsToFitLayoutGroup with vertical
                        // Unconstrained makes both fits PreferredSize.
                        _contentSizeFitter.horizontalFit = _horizontalResizeMode != ResizeMode.Unconstrained ? ContentSizeFitter.FitMode.PreferredSize : ContentSizeFitter.FitMode.Unconstrained;
                        _contentSizeFitter.verticalFit = _verticalResizeMode == ResizeMode.Unconstrained ? ContentSizeFitter.FitMode.PreferredSize : ContentSizeFitter.FitMode.Unconstrained;
                        
                        // SetLayoutGroupAlignment below also replaces this alignment.
                        SetChildAlignment(TextAnchor.UpperCenter);
                    }
                    break;
                default:
                    break;
            }

            // This runs last so the configured alignment pair overrides the per-axis defaults set
            // above.
            SetLayoutGroupAlignment();
        }

        /// <summary>
        /// Sizes each PelteNiaLayoutElement along the axis, then derives the group padding and
        /// spacing from their total.
        /// </summary>
        private void SetLayoutGroupSpacingAndPadding()
        {
            // Despite its name, this holds the summed element sizes along the axis until it is
            // divided among the children at the end.
            float spacing = 0f;

            // Only active elements are found, including one on this object itself, and each
            // element's sizeDelta on the axis is overwritten.
            foreach (PelteNiaLayoutElement layout in gameObject.GetComponentsInChildren<PelteNiaLayoutElement>())
            {
                RectTransform rectTransform = layout.GetComponent<RectTransform>();
                Vector2 sizeDelta = rectTransform.sizeDelta;
                // The modifier is cast to int and offset by one, so 0 scales by 1 and 1 scales by
                // 2. Example: PelteNia.X 50 with modifier 1 gives a width of 100.
                int resolutionModifier = (int)layout.ResolutionModifier + 1;

                float value;
                switch (_axis)
                {
                    // The default case shares the horizontal branch, so any axis value other than
                    // Vertical reads X.
                    default:
                    case RectTransform.Axis.Horizontal:
                        value = layout.PelteNia.X * resolutionModifier;
                        break;
                    case RectTransform.Axis.Vertical:
                        value = layout.PelteNia.Y * resolutionModifier;
                        break;
                }

                spacing += value;

                switch (_axis)
                {
                    default:
                    case RectTransform.Axis.Horizontal:
                        // The size is rounded to whole units, while the unrounded value was added
                        // to the total. Mathf.RoundToInt rounds .5 to even, so 12.5 becomes 12.
                        rectTransform.sizeDelta = new Vector2(Mathf.RoundToInt(value), sizeDelta.y);
                        break;
                    case RectTransform.Axis.Vertical:
                        rectTransform.sizeDelta = new Vector2(sizeDelta.x, Mathf.RoundToInt(value));
                        break;
                }
            }

            int padding;

            switch (_axis)
            {
                case RectTransform.Axis.Horizontal:
                    // The two ends along the axis are averaged, rounded up and applied to both
                    // sides. For example, left 3 and right 4 give ceil(3.5) = 4 on each side.
                    padding = Mathf.CeilToInt((_padding.left + _padding.right) / 2f);
                    _layoutGroup.padding = new RectOffset(padding, padding, _padding.top, _padding.bottom);
                    break;
                case RectTransform.Axis.Vertical:
                    padding = Mathf.CeilToInt((_padding.top + _padding.bottom) / 2f);
                    _layoutGroup.padding = new RectOffset(_padding.left, _padding.right, padding, padding);
                    break;
            }


            switch (_axis)
            {
                case RectTransform.Axis.Horizontal:
                    {
                        // The total is round(max(sum of sizes, both padding ends, minimum
                        // spacing)), shared across every direct child, active or not. For example,
                        // sizes 50 and 30, padding 10, minimum 20 and 4 children give a maximum of
                        // 80 and a spacing of 20.
                        spacing = Mathf.Round(Mathf.Max(
                                                Mathf.Max(
                                                    spacing,
                                                    _padding.left + _padding.right
                                                ),
                                                _minimumSpacing));

                        if (_verticalResizeMode == ResizeMode.ResizeContentsToFitLayoutGroup || Application.isBatchMode || !Application.isPlaying)
                        {
                            _layoutGroup.spacing = spacing / transform.childCount;
                        }
                        else
                        {
                            _layoutGroup.spacing = spacing / transform.childCount;
                        }
                    }
                    break;
                case RectTransform.Axis.Vertical:
                    {
                        // The vertical axis uses the same rule with the top and bottom padding.
                        spacing = Mathf.Round(Mathf.Max(
                                                Mathf.Max(
                                                    spacing,
                                                    _padding.top + _padding.bottom
                                                ),
                                                _minimumSpacing));

                        if (_horizontalResizeMode == ResizeMode.ResizeContentsToFitLayoutGroup || Application.isBatchMode || !Application.isPlaying)
                        {
                            _layoutGroup.spacing = spacing / transform.childCount;
                        }
                        else
                        {
                            _layoutGroup.spacing = spacing / transform.childCount;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Callers in VerifyLayoutGroup overwrite both fits right afterwards with values that
        /// depend on the resize modes.
        /// </summary>
        private void SetContentSizeFitterParameters()
        {
            _contentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            _contentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
        }

        /// <summary>
        /// The parameters go to height control, force expand and scale in that order; the
        /// vertical-axis caller derives them from the vertical resize mode.
        /// </summary>
        private void SetLayoutGroupChild(bool childControlHeight, bool childForceExpandHeight, bool childScaleHeight)
        {
            // seriously, i hate that this setter triggers a validate
            _layoutGroup.childControlHeight = childControlHeight;
            _layoutGroup.childForceExpandHeight = childForceExpandHeight;
            _layoutGroup.childScaleHeight = childScaleHeight;
        }

        private void SetChildAlignment(TextAnchor value)
        {
            _layoutGroup.childAlignment = value;
        }

        /// <summary>
        /// Maps the alignment pair to a TextAnchor the same way for both axes; only the nesting
        /// order differs. Values outside the enums fall back to Middle and Center, so Bottom with
        /// an unknown horizontal value gives LowerCenter.
        /// </summary>
        private void SetLayoutGroupAlignment()
        {
            if (_axis == RectTransform.Axis.Horizontal)
            {
                switch (_verticalAlignment)
                {
                    case VerticalAlignment.Top:
                        {
                            switch (_horizontalAlignment)
                            {
                                case HorizontalAlignment.Left:
                                    SetChildAlignment(TextAnchor.UpperLeft);
                                    break;
                                default:
                                case HorizontalAlignment.Center:
                                    SetChildAlignment(TextAnchor.UpperCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                    SetChildAlignment(TextAnchor.UpperRight);
                                    break;
                            }
                        }
                        break;
                    default:
                    case VerticalAlignment.Middle:
                        {
                            switch (_horizontalAlignment)
                            {
                                case HorizontalAlignment.Left:
                                    SetChildAlignment(TextAnchor.MiddleLeft);
                                    break;
                                default:
                                case HorizontalAlignment.Center:
                                    SetChildAlignment(TextAnchor.MiddleCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                    SetChildAlignment(TextAnchor.MiddleRight);
                                    break;
                            }
                        }
                        break;
                    case VerticalAlignment.Bottom:
                        {
                            switch (_horizontalAlignment)
                            {
                                case HorizontalAlignment.Left:
                                    SetChildAlignment(TextAnchor.LowerLeft);
                                    break;
                                default:
                                case HorizontalAlignment.Center:
                                    SetChildAlignment(TextAnchor.LowerCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                    SetChildAlignment(TextAnchor.LowerRight);
                                    break;
                            }
                        }
                        break;
                }
            }
            else
            {
                switch (_horizontalAlignment)
                {
                    case HorizontalAlignment.Left:
                        {
                            switch (_verticalAlignment)
                            {
                                case VerticalAlignment.Top:
                                    SetChildAlignment(TextAnchor.UpperLeft);
                                    break;
                                default:
                                case VerticalAlignment.Middle:
                                    SetChildAlignment(TextAnchor.MiddleLeft);
                                    break;
                                case VerticalAlignment.Bottom:
                                    SetChildAlignment(TextAnchor.LowerLeft);
                                    break;
                            }
                        }
                        break;
                    default:
                    case HorizontalAlignment.Center:
                        {
                            switch (_verticalAlignment)
                            {
                                case VerticalAlignment.Top:
                                    SetChildAlignment(TextAnchor.UpperCenter);
                                    break;
                                default:
                                case VerticalAlignment.Middle:
                                    SetChildAlignment(TextAnchor.MiddleCenter);
                                    break;
                                case VerticalAlignment.Bottom:
                                    SetChildAlignment(TextAnchor.LowerCenter);
                                    break;
                            }
                        }
                        break;
                    case HorizontalAlignment.Right:
                        {
                            switch (_verticalAlignment)
                            {
                                case VerticalAlignment.Top:
                                    SetChildAlignment(TextAnchor.UpperRight);
                                    break;
                                default:
                                case VerticalAlignment.Middle:
                                    SetChildAlignment(TextAnchor.MiddleRight);
                                    break;
                                case VerticalAlignment.Bottom:
                                    SetChildAlignment(TextAnchor.LowerRight);
                                    break;
                            }
                        }
                        break;
                }
            }
        }
    }
}
