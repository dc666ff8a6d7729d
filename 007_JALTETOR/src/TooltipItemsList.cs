/*
 * An animated tooltip for items list entries, with one Set overload for each kind of entry: item,
 * room, room template and landscape brush. The serialized fields are the objects and texts for its
 * sections, such as cost, challenges, requirements, state changes, DLC and mod items. Descriptor
 * objects and modifier data are held in lists set up when the tooltip is created, next to a cost
 * formatter and an integer layout rebuild counter. In the code shown, the Set overloads, Close,
 * the layout methods and Update do no work, and the requirement helpers return false or zero.
 */
using System.Collections.Generic;
using Cysharp.Text;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR;

public class TooltipItemsList : TooltipAnimated
{
	[SerializeField]
	private TMP_Text TextDescription;

	[SerializeField]
	private GameObject RootRequiredItem;

	[SerializeField]
	private GameObject RootKudosh;

	[SerializeField]
	private GameObject RootChallenges;

	[SerializeField]
	private TMP_Text TextNumChallenges;

	[SerializeField]
	private GameObject RootCost;

	[SerializeField]
	private TMP_Text TextCost;

	[SerializeField]
	private GameObject RootStateChangeDivider;

	[SerializeField]
	private GameObject RootStateChange;

	[SerializeField]
	private GameObject RootRequiresDivider;

	[SerializeField]
	private GameObject RootRoomMinimumSize;

	[SerializeField]
	private GameObject RootOutsidePlacement;

	[SerializeField]
	private GameObject RoomRequiresMaintenance;

	[SerializeField]
	private GameObject RootRequiresTeacher;

	[SerializeField]
	private GameObject RootRequiresAssistant;

	[SerializeField]
	private GameObject RootRequiresConstruction;

	[SerializeField]
	private GameObject RootCannotAfford;

	[SerializeField]
	private GameObject RootMissingContent;

	[SerializeField]
	private GameObject RootNotUnlocked;

	[SerializeField]
	private GameObject RootContainsLockedItems;

	[SerializeField]
	private TMP_Text _textNumberOnCampus;

	[SerializeField]
	private TMP_Text TextRoomMinimumSize;

	[SerializeField]
	private GameObject PrefabStateChange;

	[SerializeField]
	private GameObject RootModItem;

	[SerializeField]
	private GameObject RootModItemDivider;

	[SerializeField]
	private GameObject RootDLCItem;

	[SerializeField]
	private TMP_Text DLCItemName;

	[SerializeField]
	private Image DLCItemIconImage;

	/// <summary>
	/// Both lists start empty when the tooltip is created, so they are never null.
	/// </summary>
	private List<GameObject> _functionalDescriptors = new List<GameObject>();

	private List<CharacterModifierUIData> _modifiers = new List<CharacterModifierUIData>();

	private ScrollViewItem.IData _data;

	/// <summary>
	/// One FormatCurrencyHelper is created with the tooltip and kept for its whole lifetime.
	/// </summary>
	private FormatCurrencyHelper _textCostHelper = new FormatCurrencyHelper();

	private int _rebuildLayout;

	/// <summary>
	/// Returns false for any room definition.
	/// </summary>
	private static bool RequiresAssistant(RoomDefinition definition)
	{
		return false;
	}

	/// <summary>
	/// Returns false for any item definition.
	/// </summary>
	private static bool RequiresMaintenance(GameItemDefinition definition)
	{
		return false;
	}

	/// <summary>
	/// An instance method, unlike the static helpers around it; it returns false for any
	/// definition.
	/// </summary>
	private bool OutsidePlacement(GameItemDefinition definition)
	{
		return false;
	}

	/// <summary>
	/// Returns 0 for any room definition.
	/// </summary>
	private static int CountNumberOfRooms(RoomDefinition definition)
	{
		return 0;
	}

	private void SetFunctionalDescriptor(int index, AssetReferenceAtlasedSprite icon, string text)
	{
	}

	private void InstanceFunctionalDescriptors(int numRequired)
	{
	}

	/// <summary>
	/// Leaves the tooltip's fields and shown objects unchanged for any item data.
	/// </summary>
	public void Set(ItemsMenu.ItemData data)
	{
	}

	public override void Close()
	{
	}

	public void Set(RoomsMenu.RoomData data)
	{
	}

	public void Set(RoomsMenu.RoomTemplateData data)
	{
	}

	public void Set(LandscapingMenu.LandscapeBrushData data)
	{
	}

	private void RebuildLayout()
	{
	}

	private void ExecuteRebuildLayout()
	{
	}

	/// <summary>
	/// Unity calls Update each frame while the component is enabled; here it does nothing.
	/// </summary>
	private void Update()
	{
	}
}
