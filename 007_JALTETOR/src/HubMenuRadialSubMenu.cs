/*
 * Runs a radial sub-menu where the player picks a placement tool and a brush size, and reports the
 * pick through OnRadialMenuClosed. Each frame UpdateInput turns the pointer's offset from the
 * north segment into a 45° sector. That sector sets _currentHorizontalTool (brush) and
 * _currentVerticalTool (placement tool); gamepad steps and a submit or cancel tap can also change
 * or confirm them. Update then advances the hold timer and the button animation, fades the
 * descriptions and refreshes the brush lock from ownership of "xl_maps". CloseMenu resets every
 * button and segment, restores the colours saved in Awake and reports the final selection.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using static BELLENO.Core.PlatformUtils;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
	public class HubMenuRadialSubMenu : AnimatedMenuBase
	{
		public override bool ShouldCloseOtherMenus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Brush-size switching needs both the flag passed to Setup and no ownership lock, which
		/// UpdateBrushToolState recomputes every frame.
		/// </summary>
		private bool _brushToolsEnabled
		{
			get
			{
				return this._brushToolsPlacementToolsEnabled && !this._brushToolsEnabledOverride;
			}
		}

		protected override void Awake()
		{
			base.Awake();
			// Turns the durations into rates (1/duration) so later code can multiply by deltaTime;
			// for example, 0.5 s becomes 2 per second. The step is skipped when the description
			// time is zero or less, so that value is never divided by zero.
			if (this._descriptionAnimationTime > 0f)
			{
				this._horizontalToolAnimationTime = 1f / this._horizontalToolAnimationTime;
				this._descriptionAnimationTime = 1f / this._descriptionAnimationTime;
			}
			// Appends the origin, which is the collapsed position, then eight offsets at distance
			// _verticalDescriptionAnimationOffset: east, north-east, south-east, west, north-west,
			// south-west, north and south. LerpHorizontalButtons reads entries 0 to 4.
			this._buttonLocations.Add(default(Vector3));
			this._buttonLocations.Add(new Vector3(this._verticalDescriptionAnimationOffset, 0f, 0f));
			this._buttonLocations.Add(new Vector3(this._verticalDescriptionAnimationOffset, this._verticalDescriptionAnimationOffset, 0f));
			this._buttonLocations.Add(new Vector3(this._verticalDescriptionAnimationOffset, -this._verticalDescriptionAnimationOffset, 0f));
			this._buttonLocations.Add(new Vector3(-this._verticalDescriptionAnimationOffset, 0f, 0f));
			this._buttonLocations.Add(new Vector3(-this._verticalDescriptionAnimationOffset, this._verticalDescriptionAnimationOffset, 0f));
			this._buttonLocations.Add(new Vector3(-this._verticalDescriptionAnimationOffset, -this._verticalDescriptionAnimationOffset, 0f));
			this._buttonLocations.Add(new Vector3(0f, this._verticalDescriptionAnimationOffset, 0f));
			this._buttonLocations.Add(new Vector3(0f, -this._verticalDescriptionAnimationOffset, 0f));
			// Must run before the first CloseMenu, which restores the colours saved here.
			this.SetupSegmentData(this._northSegmentData);
			this.SetupSegmentData(this._southSegmentData);
		}

		/// <summary>
		/// Saves the segment's editor colours into InitialColour and InitialIconColour, then paints
		/// the selected colours.
		/// </summary>
		private void SetupSegmentData(HubMenuRadialSubMenu.RadialSubMenuSegment data)
		{
			data.InitialColour = data.ButtonBackgroundImage.color;
			data.InitialIconColour = data.ButtonImage.color;
			data.ButtonBackgroundImage.color = this._selectedButtonColour;
			data.ButtonImage.color = this._selectedIconColour;
		}

		/// <summary>
		/// Sets whether brush-size switching is allowed for this opening and clears the lock until
		/// the next Update recomputes it.
		/// </summary>
		public void Setup(HubMenuRadialSubMenu.PlacementToolType placementTool, LandscapeManager.Size brushSize, bool brushSizeToolsEnabled = true)
		{
			this._brushToolsPlacementToolsEnabled = brushSizeToolsEnabled;
			this._brushToolsEnabledOverride = false;
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			base.CloseMenu(null);
			for (int i = 0; i < this._buttonData.Count; i++)
			{
				// Sends button i back to location i, fully transparent.
				this._buttonData[i].ButtonRect.anchoredPosition = this._buttonLocations[i];
				this._buttonData[i].ButtonCanvas.alpha = 0f;
			}
			this._northSegmentData.SegmentTransform.localScale = Vector3.zero;
			this._southSegmentData.SegmentTransform.localScale = Vector3.zero;
			// The brush size is the horizontal tool doubled, so tool 1 gives Size value 2.
			LandscapeManager.Size brushSize = (LandscapeManager.Size)(this._currentHorizontalTool << 1);
			PlacementToolType placementToolType = (PlacementToolType)this._currentVerticalTool;
			Action<PlacementToolType, LandscapeManager.Size> onRadialMenuClosed = this.OnRadialMenuClosed;
			if (onRadialMenuClosed != null)
			{
				// Vertical tool 0 (None) is reported as SnapToGrid.
				onRadialMenuClosed((placementToolType == PlacementToolType.None) ? PlacementToolType.SnapToGrid : placementToolType, brushSize);
			}
			// Restores the colours saved by SetupSegmentData and clears all three animator flags,
			// so the next opening starts unhighlighted.
			foreach (HubMenuRadialSubMenu.RadialSubMenuSegment radialSubMenuSegment in new HubMenuRadialSubMenu.RadialSubMenuSegment[] { this._northSegmentData, this._southSegmentData })
			{
				radialSubMenuSegment.SegmentTransform.localScale = Vector3.zero;
				radialSubMenuSegment.ButtonBackgroundImage.color = radialSubMenuSegment.InitialColour;
				radialSubMenuSegment.ButtonImage.color = radialSubMenuSegment.InitialIconColour;
				radialSubMenuSegment.SegmentAnimator.SetBool(HubMenuRadialSubMenu.IsLockedParam, false);
				radialSubMenuSegment.SegmentAnimator.SetBool(HubMenuRadialSubMenu.IsHoveredParam, false);
				radialSubMenuSegment.SegmentAnimator.SetBool(HubMenuRadialSubMenu.IsSelectedParam, false);
			}
			// Clears the lock and the cancel latch so the next opening does not inherit a held
			// cancel.
			this._brushToolsEnabledOverride = false;
			this._isCloseButtonDown = false;
		}

		public override void UpdateInput()
		{
			base.UpdateInput();
			// Kept so the cancel branch can tell whether the pointer changed the selection this
			// frame.
			int previousVerticalTool = this._currentVerticalTool;
			int previousHorizontalTool = this._currentHorizontalTool;
			this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), false);
			Vector3 pointerPosition = GameControls.GetPointerPosition(true);
			Vector3 vector = new Vector3(pointerPosition.x, pointerPosition.y);
			// The offset from the north segment's centre is divided by the screen size, so the
			// 0.015 dead zone covers the same share of any resolution.
			vector -= this._northSegmentData.SegmentTransform.position;
			vector.x /= (float)Screen.width;
			vector.y /= (float)Screen.height;
			// Inside the dead zone the selection becomes vertical 0 and horizontal 1.
			if (vector.magnitude <= 0.015f)
			{
				this._currentVerticalTool = 0;
				this._currentHorizontalTool = 1;
			}
			else
			{
				// Atan alone covers -90° to 90°. Adding 180° when x < 0, or 360° when only y < 0,
				// yields 0° to 360°; for example, (1, -1) gives -45 + 360 = 315°.
				float angle = Mathf.Atan(vector.y / vector.x) * Mathf.Rad2Deg;
				if (vector.x < 0f)
				{
					angle += 180f;
				}
				else if (vector.y < 0f)
				{
					angle += 360f;
				}
				// The sector is the angle rounded to the nearest multiple of 45°, giving 0 to 8.
				// For example, 100° gives sector 2, so horizontal is 0 and vertical is 2; 315°
				// gives sector 7, so horizontal is 1 and vertical is 4.
				int sector = Mathf.RoundToInt(angle / 45f);
				this._currentHorizontalTool = sector % 2;
				this._currentVerticalTool = (sector >> 1) + 1;
				// Angles that round to 360° give 5, which is set to 0, the same value as the dead
				// zone.
				if (this._currentVerticalTool == 5)
				{
					this._currentVerticalTool = 0;
				}
			}
			if (this._brushToolsEnabled)
			{
				if (GameControls.GetButtonDown(GameControls.RadialMenu.PreviousHorizontal))
				{
					this.ChangeHorizontalTool(-1);
				}
				else if (GameControls.GetButtonDown(GameControls.RadialMenu.NextHorizontal))
				{
					this.ChangeHorizontalTool(1);
				}
			}
			if (UIManager.Instance.CurrentMenuController == ControllerType.Gamepad)
			{
				if (GameControls.GetButtonDown(GameControls.RadialMenu.PreviousVertical))
				{
					this.ChangeVerticalTool(-1);
				}
				else if (GameControls.GetButtonDown(GameControls.RadialMenu.NextVertical))
				{
					this.ChangeVerticalTool(1);
				}
			}
			// Only a positive vertical tool is highlighted; 0 leaves both segments unhighlighted.
			if (this._currentVerticalTool > 0)
			{
				this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), true);
			}
			// Submit reports and closes at once and returns, so the cancel handling below is
			// skipped.
			if (GameControls.GetButtonDown(GameControls.UI.UISubmit))
			{
				LandscapeManager.Size brushSize = (LandscapeManager.Size)(this._currentHorizontalTool << 1);
				PlacementToolType placementToolType = (PlacementToolType)this._currentVerticalTool;
				Action<PlacementToolType, LandscapeManager.Size> onRadialMenuClosed = this.OnRadialMenuClosed;
				if (onRadialMenuClosed != null)
				{
					onRadialMenuClosed((placementToolType == PlacementToolType.None) ? PlacementToolType.SnapToGrid : placementToolType, brushSize);
				}
				this.CloseMenu(null);
				return;
			}
			// The latch keeps this branch running on later frames after the press, while Update
			// measures how long cancel stays held.
			if (this._isCloseButtonDown || GameControls.GetButtonDown(GameControls.UI.UICancel, default(GameControlsAction)))
			{
				this._isCloseButtonDown = true;
				// A press under half a second counts as a tap. If the pointer changed the
				// selection this frame, the tap steps that tool instead. Otherwise the menu
				// reports and closes once cancel is released. A longer hold does nothing here.
				if (this._timeCloseButtonIsDown < 0.5f)
				{
					if (previousVerticalTool != this._currentVerticalTool)
					{
						this.ChangeVerticalTool(1);
						return;
					}
					if (this._brushToolsEnabled && previousHorizontalTool != this._currentHorizontalTool)
					{
						this.ChangeHorizontalTool(1);
						return;
					}
					if (!GameControls.GetButton(GameControls.UI.UICancel, default(GameControlsAction)))
					{
						LandscapeManager.Size brushSize = (LandscapeManager.Size)(this._currentHorizontalTool << 1);
						PlacementToolType placementToolType = (PlacementToolType)this._currentVerticalTool;
						Action<PlacementToolType, LandscapeManager.Size> onRadialMenuClosed = this.OnRadialMenuClosed;
						if (onRadialMenuClosed != null)
						{
							onRadialMenuClosed((placementToolType == PlacementToolType.None) ? PlacementToolType.SnapToGrid : placementToolType, brushSize);
						}
						this.CloseMenu(null);
					}
				}
			}
		}

		protected override void Update()
		{
			base.Update();
			// The hold time grows only while the latch is set and cancel is still held; otherwise
			// it returns to 0.
			this._timeCloseButtonIsDown = ((this._isCloseButtonDown && GameControls.GetButton(GameControls.UI.UICancel, default(GameControlsAction))) ? (this._timeCloseButtonIsDown + Time.deltaTime) : 0f);
			// Rises toward 1 while current and next horizontal tools match and falls toward 0
			// while they differ, clamped to 0..1.
			this._timeAnimatingHorizontalTool += ((this._currentHorizontalTool == this._nextHorizontalTool) ? Time.deltaTime : (-Time.deltaTime));
			this._timeAnimatingHorizontalTool = Mathf.Clamp01(this._timeAnimatingHorizontalTool);
			this.LerpHorizontalButtons(this._currentHorizontalTool, this._nextHorizontalTool, this._timeAnimatingHorizontalTool);
			// While a brush switch is pending, the description shown is the one at
			// _centralPosition.
			int descriptionIndex = ((this._currentHorizontalTool == this._nextHorizontalTool) ? this._currentHorizontalTool : this._centralPosition);
			this.UpdateDescription(this._horizontalDescriptionData[descriptionIndex], this._horizontalDescriptionAnimationOffset);
			// The vertical description list is indexed one above the tool, so tools 0 to 4 use
			// entries 1 to 5.
			this.UpdateDescription(this._verticalDescriptionData[this._currentVerticalTool + 1], this._verticalDescriptionAnimationOffset);
			// Each description slides from LocalStartPosition toward twice that position as it
			// fades in.
			foreach (HubMenuRadialSubMenu.RadialSubMenuDescription horizontalDescription in this._horizontalDescriptionData)
			{
				if (horizontalDescription != null)
				{
					horizontalDescription.DescriptionTransform.anchoredPosition = Vector3.Lerp(horizontalDescription.LocalStartPosition, horizontalDescription.LocalStartPosition * 2f, horizontalDescription.FadeInPercent);
				}
			}
			foreach (HubMenuRadialSubMenu.RadialSubMenuDescription verticalDescription in this._verticalDescriptionData)
			{
				if (verticalDescription != null)
				{
					verticalDescription.DescriptionTransform.anchoredPosition = Vector3.Lerp(verticalDescription.LocalStartPosition, verticalDescription.LocalStartPosition * 2f, verticalDescription.FadeInPercent);
				}
			}
			this.UpdateBrushToolState();
		}

		/// <summary>
		/// The lock is on when the content is missing, and off only when it is purchased or dev
		/// mode is set.
		/// </summary>
		private void UpdateBrushToolState()
		{
			DLCContent content = DLCManager.Instance.GetContent("xl_maps");
			if (content != null)
			{
				this._brushToolsEnabledOverride = !content.IsPurchased() && !Settings.Cheats.DevMode;
				return;
			}
			this._brushToolsEnabledOverride = true;
		}

		/// <summary>
		/// Each horizontal tool owns a pair of buttons (2k, 2k+1). The pair starting at (2·start +
		/// 2i) % 8 moves from the origin toward location i+1 and fades from the faded alpha to 1.
		/// For example, with start = 1, pairs 2, 4, 6 and 0 go to locations 1 to 4. _buttonData
		/// therefore needs eight entries.
		/// </summary>
		private void LerpHorizontalButtons(int startToolIndex, int endToolIndex, float delta)
		{
			startToolIndex <<= 1;
			endToolIndex <<= 1;
			for (int i = 0; i < 4; i++)
			{
				int buttonIndex = (startToolIndex + (i << 1)) % 8;
				HubMenuRadialSubMenu.RadialSubMenuButton firstButton = this._buttonData[buttonIndex];
				firstButton.ButtonRect.anchoredPosition = Vector3.Lerp(this._buttonLocations[0], this._buttonLocations[i + 1], delta);
				firstButton.ButtonCanvas.alpha = Mathf.Lerp(this._horizontalToolFadedOutAlpha, 1f, delta);
				HubMenuRadialSubMenu.RadialSubMenuButton secondButton = this._buttonData[buttonIndex + 1];
				secondButton.ButtonRect.anchoredPosition = Vector3.Lerp(this._buttonLocations[0], this._buttonLocations[i + 1], delta);
				secondButton.ButtonCanvas.alpha = Mathf.Lerp(this._horizontalToolFadedOutAlpha, 1f, delta);
				// Only the pair nearest the start tool also scales up.
				if (i == 0)
				{
					firstButton.ButtonRect.localScale = Vector3.one * Mathf.Lerp(this._horizontalToolFadedOutScale, 1f, delta);
					secondButton.ButtonRect.localScale = Vector3.one * Mathf.Lerp(this._horizontalToolFadedOutScale, 1f, delta);
				}
				DLCContent content = DLCManager.Instance.GetContent("xl_maps");
				// Without ownership, the second button of each pair is drawn at 0.75 alpha.
				if (content != null && !content.IsPurchased() && !Settings.Cheats.DevMode)
				{
					secondButton.ButtonImage.color = new Color(secondButton.InitialIconColour.r, secondButton.InitialIconColour.g, secondButton.InitialIconColour.b, 0.75f);
				}
				else
				{
					secondButton.ButtonImage.color = Color.white;
				}
			}
		}

		private void UpdateDescription(HubMenuRadialSubMenu.RadialSubMenuDescription description, float animationOffset)
		{
			if (description != null)
			{
				// Alpha maps fade 0.1..1 onto 0..1; for example, fade 0.55 gives alpha 0.5.
				if ((description.FadeInPercent < 0.9f && description.Show) || description.FadeInPercent > 0.1f)
				{
					description.DescriptionCanvas.alpha = ((description.FadeInPercent - 0.1f) / 0.9f);
				}
				else
				{
					description.DescriptionCanvas.alpha = 0f;
				}
				if (description.Show)
				{
					// With a rate of 2 after Awake, fade moves 10 per second, taking 0.1 s from 0
					// to 1.
					description.FadeInPercent += Time.deltaTime * this._descriptionAnimationTime * 5f;
				}
				else
				{
					description.FadeInPercent -= Time.deltaTime * this._descriptionAnimationTime * 5f;
				}
				description.FadeInPercent = Mathf.Clamp01(description.FadeInPercent);
			}
		}

		private void ChangeHorizontalTool(int direction)
		{
			this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), false);
			// Highlights the second button of the neighbouring pair: 2 steps forward, or 6 (that
			// is, -2 mod 8) backward. For example, with next = 3 and direction 1, the index is (6
			// + 2) % 8 + 1 = 1; with direction -1 it is 5.
			this.HighlightHorizontalButton((((this._nextHorizontalTool << 1) + ((direction > 0) ? 2 : 6)) % 8) + 1);
			this._currentHorizontalTool = this._nextHorizontalTool;
			// The & 3 wraps the result into 0..3; for example, 3 + 1 gives 0 and 0 - 1 gives 3.
			this._nextHorizontalTool = (this._nextHorizontalTool + ((direction == 0) ? 0 : direction)) & 3;
			this._centralPosition = ((direction > 0) ? this._nextHorizontalTool : this._currentHorizontalTool);
			// Resetting the timer restarts the button lerp from the collapsed layout.
			this._timeAnimatingHorizontalTool = 0f;
			this.CloseDescriptions(this._horizontalDescriptionData);
			this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), true);
		}

		/// <summary>
		/// The button's partner at index - 1 is faded or hidden. Line-type buttons show faded while
		/// a switch is pending; other types receive their ToolSprite when one is set.
		/// </summary>
		private void HighlightHorizontalButton(int index)
		{
			HubMenuRadialSubMenu.RadialSubMenuButton radialSubMenuButton = this._buttonData[index];
			if (index == this._nextHorizontalTool << 1)
			{
				this._buttonData[index - 1].ButtonCanvas.alpha = this._horizontalToolFadedOutAlpha;
			}
			else
			{
				this._buttonData[index - 1].ButtonCanvas.alpha = 0f;
			}
			if (radialSubMenuButton.PlacementType == PlacementToolType.Line)
			{
				radialSubMenuButton.ButtonCanvas.alpha = ((this._currentHorizontalTool != this._nextHorizontalTool) ? this._horizontalToolFadedOutAlpha : 1f);
				radialSubMenuButton.ButtonRect.localScale = Vector3.one * ((this._currentHorizontalTool != this._nextHorizontalTool) ? this._horizontalToolFadedOutScale : 1f);
				return;
			}
			Sprite sprite = radialSubMenuButton.ToolSprite;
			Image buttonImage = radialSubMenuButton.ButtonImage;
			if (sprite == null)
			{
				return;
			}
			buttonImage.sprite = sprite;
		}

		/// <summary>
		/// Only the first entry may fade in, and only if it is below 0.9; the others receive the
		/// same term and icon but are hidden. At least one entry is required.
		/// </summary>
		private void ShowDescription(List<HubMenuRadialSubMenu.RadialSubMenuDescription> descriptions, Sprite sprite, LocalisedString str)
		{
			descriptions[0].DescriptionText.SetTerm(str.Key);
			descriptions[0].DescriptionIcon.sprite = sprite;
			descriptions[0].Show = (descriptions[0].FadeInPercent < 0.9f);
			for (int i = 1; i < descriptions.Count; i++)
			{
				descriptions[i].DescriptionText.SetTerm(str.Key);
				descriptions[i].DescriptionIcon.sprite = sprite;
				descriptions[i].Show = false;
			}
		}

		/// <summary>
		/// Setting fade to 0 hides every entry at once instead of fading it out over later frames.
		/// </summary>
		private void ForceSetAllDescriptions(List<HubMenuRadialSubMenu.RadialSubMenuDescription> descriptions, Sprite sprite, LocalisedString str)
		{
			foreach (HubMenuRadialSubMenu.RadialSubMenuDescription radialSubMenuDescription in descriptions)
			{
				radialSubMenuDescription.DescriptionText.SetTerm(str.Key);
				radialSubMenuDescription.DescriptionIcon.sprite = sprite;
				radialSubMenuDescription.Show = false;
				radialSubMenuDescription.FadeInPercent = 0f;
			}
		}

		private void ChangeVerticalTool(int direction)
		{
			this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), false);
			// Addition binds before &, so this computes (tool + direction) & 3, and 0 becomes 1.
			// For example, 3 + 1 gives 0, then 1, so stepping cycles through 1 to 3.
			this._currentVerticalTool = (this._currentVerticalTool + ((direction == 0) ? 0 : direction) & 3);
			if (this._currentVerticalTool == 0)
			{
				this._currentVerticalTool = 1;
			}
			this.CloseDescriptions(this._verticalDescriptionData);
			if (this._currentVerticalTool > 0)
			{
				this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), true);
				return;
			}
			this.SetVerticalToolHighlighted(this.GetCurrentVerticalSegment(), false);
		}

		/// <summary>
		/// Unhighlighting clears only the hovered flag; scale and colours stay until CloseMenu.
		/// </summary>
		private void SetVerticalToolHighlighted(HubMenuRadialSubMenu.RadialSubMenuSegment tool, bool highlighted)
		{
			if (highlighted)
			{
				tool.SegmentTransform.localScale = Vector3.one;
				tool.ButtonBackgroundImage.color = this._selectedButtonColour;
				tool.ButtonImage.color = this._selectedIconColour;
			}
			tool.SegmentAnimator.SetBool(HubMenuRadialSubMenu.IsHoveredParam, highlighted);
		}

		/// <summary>
		/// A tool of 0 or below maps to the north segment; any positive tool maps to the south
		/// segment.
		/// </summary>
		private HubMenuRadialSubMenu.RadialSubMenuSegment GetCurrentVerticalSegment()
		{
			return ((this._currentVerticalTool <= 0) ? this._northSegmentData : this._southSegmentData);
		}

		/// <summary>
		/// Only clears the flags; UpdateDescription fades the entries out over later frames.
		/// </summary>
		private void CloseDescriptions(List<HubMenuRadialSubMenu.RadialSubMenuDescription> descriptions)
		{
			for (int i = 0; i < descriptions.Count; i++)
			{
				descriptions[i].Show = false;
			}
		}

		[SerializeField]
		private List<HubMenuRadialSubMenu.RadialSubMenuButton> _buttonData;

		[SerializeField]
		private List<Vector3> _buttonLocations;

		[SerializeField]
		private List<HubMenuRadialSubMenu.RadialSubMenuDescription> _horizontalDescriptionData;

		[SerializeField]
		private float _horizontalToolAnimationTime;

		[SerializeField]
		private float _horizontalToolFadedOutAlpha;

		[SerializeField]
		private float _horizontalToolFadedOutScale;

		[SerializeField]
		private float _horizontalDescriptionAnimationOffset;

		[SerializeField]
		private HubMenuRadialSubMenu.RadialSubMenuSegment _northSegmentData;

		[SerializeField]
		private HubMenuRadialSubMenu.RadialSubMenuSegment _southSegmentData;

		[SerializeField]
		private List<HubMenuRadialSubMenu.RadialSubMenuDescription> _verticalDescriptionData;

		[SerializeField]
		private float _verticalDescriptionAnimationOffset;

		[SerializeField]
		private float _descriptionAnimationTime;

		[SerializeField]
		private Color _selectedButtonColour;

		[SerializeField]
		private Color _selectedIconColour;

		/// <summary>
		/// 0 or 1 when set from the pointer, 0 to 3 after stepping.
		/// </summary>
		private int _currentHorizontalTool;

		/// <summary>
		/// Target of the horizontal animation, kept in 0..3.
		/// </summary>
		private int _nextHorizontalTool;

		private int _centralPosition;

		private float _timeAnimatingHorizontalTool;

		private bool _brushToolsPlacementToolsEnabled;

		private bool _brushToolsEnabledOverride;

		/// <summary>
		/// Cast directly to PlacementToolType, so the enum order decides the tool.
		/// </summary>
		private int _currentVerticalTool;

		public Action<HubMenuRadialSubMenu.PlacementToolType, LandscapeManager.Size> OnRadialMenuClosed;

		private bool _isCloseButtonDown;

		private float _timeCloseButtonIsDown;

		/// <summary>
		/// The animator hashes are computed once and shared by every instance.
		/// </summary>
		public static readonly int IsLockedParam = Animator.StringToHash("isLocked");

		public static readonly int IsHoveredParam = Animator.StringToHash("isHovered");

		public static readonly int IsSelectedParam = Animator.StringToHash("isSelected");

		/// <summary>
		/// The numeric order matters because tool indices are cast to this enum: 1 is SnapToGrid
		/// and 4 is Line.
		/// </summary>
		public enum PlacementToolType
		{
			None,
			SnapToGrid,
			Free,
			Perimeter,
			Line
		}

		[Serializable]
		public class RadialSubMenuSegment
		{
			public RectTransform SegmentTransform;

			public Animator SegmentAnimator;

			public Image ButtonImage;

			public Image ButtonBackgroundImage;

			public Sprite ToolSprite;

			public LocalisedString ToolLocalisedString;

			public LandscapeManager.Size BrushSize;

			/// <summary>
			/// Filled at runtime by SetupSegmentData.
			/// </summary>
			[NonSerialized]
			public Color InitialColour;

			[NonSerialized]
			public Color InitialIconColour;
		}

		[Serializable]
		public class RadialSubMenuButton
		{
			public RectTransform ButtonRect;

			public CanvasGroup ButtonCanvas;

			public Image ButtonImage;

			public Image ButtonBackgroundImage;

			public Sprite ToolSprite;

			public LocalisedString ToolLocalisedString;

			public HubMenuRadialSubMenu.PlacementToolType PlacementType;

			[NonSerialized]
			public Color InitialColour;

			[NonSerialized]
			public Color InitialIconColour;
		}

		[Serializable]
		public class RadialSubMenuDescription
		{
			public RectTransform DescriptionTransform;

			public CanvasGroup DescriptionCanvas;

			public Image DescriptionIcon;

			public Localize DescriptionText;

			[NonSerialized]
			public bool Show;

			/// <summary>
			/// Runs from 0 to 1; UpdateDescription advances it and maps it to canvas alpha.
			/// </summary>
			[NonSerialized]
			public float FadeInPercent;

			[NonSerialized]
			public Vector3 LocalStartPosition;
		}
	}
}
