/*
 * Declares the inspector-set setup and per-instance state of an abstract hub sub-menu. The setup
 * covers a building tools panel, a placement tools panel and a brush size panel, plus add and
 * subtract buttons, four placement mode buttons, a radial sub-menu, input prompt data and item
 * list filters. The fields without SerializeField hold runtime state: a ToolsMenuState for each of
 * the two tool panels, the chosen placement tool, and the flags and float timers for held input. A
 * concrete subclass must supply IsFavouriteFilterSelected, and it can reach the protected fields
 * but not the private ones.
 */
using I2.Loc;
using UnityEngine;
using BELLENO.Core.UI.ScrollView;
using JALTETOR.BuildEvents.CursorMode;
using BELLENO.Core.UI;
using static BELLENO.Core.World;
using BELLENO.Core;
using JALTETOR.BuildEvents.Build.Room;

namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x200196A")]
	public abstract partial class HubMenuPlacement : HubMenuSubMenu
	{
		/// <summary>
		/// Unity serializes this private field only because of SerializeField, so the reference is
		/// set in the inspector, not in code.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C39")]
		[SerializeField]
		private GameObject _buildingToolsPanel;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3A")]
		[SerializeField]
		private GameObject _placementToolsPanel;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3B")]
		[SerializeField]
		protected GameObject _brushSizePanel;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3C")]
		[SerializeField]
		private UIButton _buildingToolsButtonModeAdd;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3D")]
		[SerializeField]
		private UIButton _buildingToolsButtonModeSub;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3E")]
		[SerializeField]
		private UIButton _placementToolsButtonNormal;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C3F")]
		[SerializeField]
		private UIButton _placementToolsButtonFree;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C40")]
		[SerializeField]
		private UIButton _placementToolsButtonPerimeter;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C41")]
		[SerializeField]
		private UIButton _placementToolsButtonLine;

		/// <summary>
		/// An int that is left unset in the inspector is zero.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C42")]
		[SerializeField]
		private int _poolSize;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C43")]
		[SerializeField]
		private HubMenuRadialSubMenu _radialSubMenu;

		/// <summary>
		/// These prompt fields are protected, so subclasses can read and pass on the prompt setup
		/// assigned in the inspector.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C44")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _radialMenuPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C45")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _additiveModePrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C46")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _demolishModePrompt;

		/// <summary>
		/// This is the only prompt here that uses the two-binding PromptData type.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C47")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptDataTwoBindings _rotatePrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C48")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _switchToWorldCursorPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C49")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _removeFromCursorPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4A")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _addToFavouritesCursorPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4B")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _removeFromFavouritesCursorPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4C")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _placeRoomPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4D")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _pickupRoomPrompt;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4E")]
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _backPrompt;

		/// <summary>
		/// An array set in the inspector, so it may be empty.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C4F")]
		[SerializeField]
		protected ItemsListFilterBase[] _hyperlinkFilters;

		/// <summary>
		/// Unlike the other prompt fields, this one is private, so subclasses cannot reach it
		/// directly.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C50")]
		[SerializeField]
		private HubMenuInputPrompt.PromptData _hyperlinkPrompt;

		/// <summary>
		/// This field is not serialized, so it starts at the enum's zero value, Closed, for each
		/// new instance.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C51")]
		protected HubMenuPlacement.ToolsMenuState _buildingToolsMenuState;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C52")]
		protected HubMenuPlacement.ToolsMenuState _placementToolsMenuState;

		/// <summary>
		/// The flags and float timers below are not serialized, so they start at false and 0f.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C53")]
		private bool _openingRadialMenu;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C54")]
		private float _timeHeldOpeningRadialMenu;

		/// <summary>
		/// Holds the enum type defined by HubMenuRadialSubMenu, not one declared here.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C55")]
		protected HubMenuRadialSubMenu.PlacementToolType _placementTool;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C56")]
		protected bool _menuFocusedThisFrame;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C57")]
		private bool _enableWorldCursorButtonDown;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C58")]
		private float _timeDisableWorldCursorButtonIsDown;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C59")]
		private bool _disableWorldCursorButtonDown;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4006C5A")]
		private bool _selectedIsHyperlink;

		/// <summary>
		/// Abstract and get-only, so each concrete subclass decides how it is computed.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x17001340")]
		protected abstract bool IsFavouriteFilterSelected
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60076EE")]
			get;
		}

		/// <summary>
		/// The members have implicit values Closed = 0, Opening = 1, Opened = 2 and Closing = 3, so
		/// reordering them changes the default state and any stored or compared numbers.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x200196B")]
		protected enum ToolsMenuState
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x4006C5C")]
			Closed,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4006C5D")]
			Opening,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4006C5E")]
			Opened,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4006C5F")]
			Closing
		}
	}
}
