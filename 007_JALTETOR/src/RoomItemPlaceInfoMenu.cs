/*
 * Placement info menu for a room item, anchored in the world, that leaves other menus open.
 * Callers push state into it. Setup records the placement position, the item count and whether the
 * cost can be met, and SetEnabled records whether placing is allowed. Other setters store a locked
 * text with its duration, and an override world position with a separate flag to use it. The
 * static grab-menu calls, the item setters and the update hooks have empty bodies. GetMenuPosition
 * returns the zero vector and Item returns null, so the recorded properties are the only values
 * read back.
 */
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;


namespace JALTETOR
{
	public class RoomItemPlaceInfoMenu : InWorldMenuObject
	{
		[SerializeField] private GameObject _root = default;
		[SerializeField] private TMPro.TMP_Text _text;
		[SerializeField] private float _invalidTime;
				
		private GameItemInstance _item;
		private float _timeInvalid;
		private float _lockedTextTimer;
		private bool _setResize;
		private string _lockedText;
		private bool _bUseOverrideWorldPosition;
		private Vector3 _overrideWorldPosition;
		
		public override bool ShouldCloseOtherMenus => false;
		public GameItemInstance Item => null;

		public static void OpenGrabMenu(GameItemInstance item)
		{
		}

		public static void CloseGrabMenu()
		{
		}

		/// <summary>
		/// Where the menu stands, how many items it places and whether their cost can be paid.
		/// </summary>
		public Vector3 PlacePosition { get; private set; }
		public int ItemCount { get; private set; }
		public bool CostValid { get; private set; }
		public bool PlaceEnabled { get; private set; }

		public void Setup(Vector3 position, int itemCount, bool costValid)
		{
			PlacePosition = position;
			ItemCount = itemCount;
			CostValid = costValid;
		}

		/// <summary>
		/// Only the enabled flag is recorded; the immediate argument is not read here.
		/// </summary>
		public void SetEnabled(bool enabled, bool immediate)
		{
			PlaceEnabled = enabled;
		}

		public void Setup(GameItemInstance item)
		{
		}

		public void ShowImmediately()
		{
		}

		/// <summary>
		/// Overwrites any earlier locked text and duration with the new pair.
		/// </summary>
		public void SetTextLockForTime(string lockedText, float lockedTextTime)
		{
			_lockedTextTimer = lockedTextTime;
			_lockedText = lockedText;
		}
		
		public void SetUseOverrideWorldPosition(bool bUseOverride)
		{
			_bUseOverrideWorldPosition = bUseOverride;
		}

		/// <summary>
		/// Stored apart from the flag set by SetUseOverrideWorldPosition, so setting one leaves the
		/// other as it was.
		/// </summary>
		public void SetOverrideWorldPosition(Vector3 overrideWorldPosition)
		{
			_overrideWorldPosition = overrideWorldPosition;
		}
		
		public void SetItem(GameItemInstance item)
		{
		}

		protected override void Update()
		{
		}

		private void LateUpdate()
		{
		}

		private void RefreshContentFitter(UnityEngine.RectTransform t)
		{
		}

		/// <summary>
		/// Closing does nothing beyond the base close.
		/// </summary>
		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			base.CloseMenu(requestFrom);
		}

		protected override Vector3 GetMenuPosition() => default;
	}
}
