/*
 * Full requirements panel that lists rooms and teachers grouped by type with counts, plus a cost
 * header tinted by whether the player's funds cover the cost. Set tallies its inputs into two
 * dictionaries, then fills each column through CreateItem, which reuses existing child items
 * before instantiating new ones and loads each icon asynchronously. Once the number of finished
 * loads reaches the number of entries, navigation between the two columns is set up and focus is
 * restored. Update lets the left and right arrow keys scroll whichever column has focus.
 */
using System;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	public class CourseManagementMenu_RequirementsFull : MonoBehaviour
	{
		[SerializeField]
		private UIButton _buttonClose;

		[SerializeField]
		private Image _imageCostHeader;

		[SerializeField]
		private Color _colorCanAfford;

		[SerializeField]
		private Color _colorCannotAfford;

		[SerializeField]
		private WidgetTextAndMoney _textCost;

		[SerializeField]
		private Transform _rootRooms;

		[SerializeField]
		private Transform _rootTeachers;

		[SerializeField]
		private Scrollbar _scrollRooms;

		[SerializeField]
		private Scrollbar _scrollTeachers;

		[SerializeField]
		private PlatformActionImage _actionImageRooms;

		[SerializeField]
		private PlatformActionImage _actionImageTeachers;

		[SerializeField]
		private GameObject _prefabItem;

		[SerializeField]
		private UINavigationFocus _focusRooms;

		[SerializeField]
		private UINavigationFocus _focusTeachers;

		[SerializeField]
		private LocalisedString _locName;

		public Action OnClose;

		private Scrollbar _scrollFocused;

		private Dictionary<RoomDefinition, int> _rooms = new Dictionary<RoomDefinition, int>();

		private Dictionary<QualificationDefinition, int> _teachers = new Dictionary<QualificationDefinition, int>();

		/// <summary>
		/// Filled as icon loads complete; released and replaced at the start of each Set.
		/// </summary>
		private List<SpriteAsyncOperationHandle> _imageOperationHandles = new List<SpriteAsyncOperationHandle>();

		public UINavigationFocus InitialFocus
		{
			get
			{
				return this._focusRooms;
			}
		}

		private void Awake()
		{
			this._scrollFocused = null;
			// The serialized scrollbars are replaced with the ones found under each focus object.
			this._scrollRooms = this._focusRooms.gameObject.GetComponentInChildren<Scrollbar>();
			this._scrollTeachers = this._focusTeachers.gameObject.GetComponentInChildren<Scrollbar>();
			this._focusRooms.onAcquireFocus = new Action(this.OnRoomsHighlight);
			this._focusTeachers.onAcquireFocus = new Action(this.OnTeachersHighlight);
			this._buttonClose.onClick.AddListener(delegate()
			{
				Action onClose = this.OnClose;
				if (onClose == null)
				{
					return;
				}
				onClose();
			});
			this._textCost.text.Key = this._locName.Key;
		}

		private void OnRoomsHighlight()
		{
			this._scrollFocused = this._scrollRooms;
		}

		private void OnTeachersHighlight()
		{
			this._scrollFocused = this._scrollTeachers;
		}

		public void Set(List<StaffInstance> teachers, List<RoomInstance> rooms, int cost)
		{
			if (this._imageOperationHandles != null)
			{
				this.ReleaseLoadOperations();
			}
			this._imageOperationHandles = new List<SpriteAsyncOperationHandle>();
			this._teachers.Clear();
			this._rooms.Clear();
			// Counts staff per profession; for example, three teachers who share a profession give
			// one entry with the value 3.
			using (List<StaffInstance>.Enumerator teacherEnumerator = teachers.GetEnumerator())
			{
				while (teacherEnumerator.MoveNext())
				{
					StaffInstance staffInstance = teacherEnumerator.Current;
					if (!this._teachers.ContainsKey(staffInstance.Config.Profession))
					{
						this._teachers.Add(staffInstance.Config.Profession, 0);
					}
					this._teachers[staffInstance.Config.Profession]++;
				}
			}
			// Same tally for rooms, keyed by room definition.
			using (List<RoomInstance>.Enumerator roomEnumerator = rooms.GetEnumerator())
			{
				while (roomEnumerator.MoveNext())
				{
					RoomInstance roomInstance = roomEnumerator.Current;
					if (!this._rooms.ContainsKey(roomInstance.Config.RoomDefinition))
					{
						this._rooms.Add(roomInstance.Config.RoomDefinition, 0);
					}
					this._rooms[roomInstance.Config.RoomDefinition]++;
				}
			}
			if (cost == 0)
			{
				this._textCost.ShowNothing();
				this._imageCostHeader.color = this._colorCanAfford;
			}
			else
			{
				// Funds are compared as a long, and funds equal to the cost count as affordable.
				long totalFunds = Singleton<PlayerManager>.Instance.Player.TotalFunds;
				this._textCost.SetMoney(cost);
				this._imageCostHeader.color = ((totalFunds >= (long)cost) ? this._colorCanAfford : this._colorCannotAfford);
			}
			// Indices let CreateItem reuse existing children in order before instantiating new
			// ones. Extra children from a longer earlier list are hidden after each list.
			int roomIndex = 0;
			foreach (KeyValuePair<RoomDefinition, int> roomEntry in this._rooms)
			{
				UIUtil.GetAtlasedSpriteFromRoom(roomEntry.Key);
				this.CreateItem(roomEntry.Key.LocalisedName.GetLocalisedString(), roomEntry.Key.Facility.IconReferenceSafe, roomEntry.Value, this._rootRooms, ref roomIndex);
			}
			for (int i = roomIndex; i < this._rootRooms.childCount; i++)
			{
				this._rootRooms.GetChild(i).gameObject.SetActive(false);
			}
			int teacherIndex = 0;
			foreach (KeyValuePair<QualificationDefinition, int> teacherEntry in this._teachers)
			{
				UIUtil.GetAtlasedSpriteFromProfession(teacherEntry.Key);
				this.CreateItem(teacherEntry.Key.ProfessionRole.GetLocalisedString(), teacherEntry.Key.IconReferenceSafe, teacherEntry.Value, this._rootTeachers, ref teacherIndex);
			}
			for (int i = teacherIndex; i < this._rootTeachers.childCount; i++)
			{
				this._rootTeachers.GetChild(i).gameObject.SetActive(false);
			}
		}

		private void ReleaseLoadOperations()
		{
			for (int i = 0; i < this._imageOperationHandles.Count; i++)
			{
				SpriteAsyncOperationHandle spriteAsyncOperationHandle = this._imageOperationHandles[i];
				if (spriteAsyncOperationHandle.IsValid())
				{
					spriteAsyncOperationHandle.Release();
				}
			}
			this._imageOperationHandles.Clear();
			this._imageOperationHandles = null;
		}

		/// <summary>
		/// Uses the child at index when one exists; otherwise it instantiates the prefab and
		/// removes its Instantiator3D modifier if it has one. It then fills the widget, hides its
		/// icon until the load finishes, and advances index.
		/// </summary>
		private void CreateItem(string displayName, AssetReferenceAtlasedSprite icon, int count, Transform root, ref int index)
		{
			Transform transform;
			if (root.childCount <= index)
			{
				transform = UnityEngine.Object.Instantiate<GameObject>(this._prefabItem, root).transform;
				Instantiator3D modifier;
				if (transform.gameObject.TryGetModifier(out modifier))
				{
					UnityEngine.Object.Destroy(modifier);
				}
				transform.gameObject.SetActive(true);
			}
			else
			{
				transform = root.GetChild(index);
				transform.gameObject.SetActive(true);
			}
			transform.localScale = Vector3.one;
			WidgetCourseRequirement component = transform.GetComponent<WidgetCourseRequirement>();
			component.Set(new WidgetCourseRequirement.Data
			{
				name = displayName,
				icon = icon,
				count = count
			});
			component.icon.enabled = false;
			SpriteAsyncOperationHandle item = icon.LoadAsyncSafely(string.Empty);
			// Handles are added only on completion, so the check below passes once the requested
			// icons have finished, compared against the dictionary sizes from the current Set. A
			// failed load clears the sprite and leaves the icon hidden.
			item.Completed += delegate(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<Sprite> operation)
			{
				SpriteAsyncOperationHandle handle = item;
				if (handle.Valid)
				{
					component.icon.enabled = true;
					component.icon.sprite = handle.Sprite;
				}
				else
				{
					component.icon.sprite = null;
				}
				this._imageOperationHandles.Add(item);
				if (!(this._imageOperationHandles.Count >= this._rooms.Count + this._teachers.Count))
				{
					return;
				}
				UIUtil.ActivateMultiSelectionOrder(ref this._focusRooms, ref this._focusTeachers);
				EventSystemHandler.Instance.SetCurrent(EventSystemHandler.Instance.lastFocussedObject, true);
			};
			index++;
		}

		/// <summary>
		/// The action hint images follow focus only for keyboard and mouse. The focused scrollbar
		/// is worked out again every frame from HasFocus, which overrides the choice made by the
		/// highlight callbacks.
		/// </summary>
		private void Update()
		{
			bool isKeyboardAndMouse = Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.IsKeyboardAndMouse();
			if (isKeyboardAndMouse && this._actionImageRooms.IsVisible() != this._focusRooms.HasFocus)
			{
				this._actionImageRooms.SetVisible(this._focusRooms.HasFocus);
				this._actionImageTeachers.SetVisible(this._focusTeachers.HasFocus);
			}
			this._scrollFocused = (this._focusRooms.HasFocus ? this._scrollRooms : (this._focusTeachers.HasFocus ? this._scrollTeachers : null));
			if (isKeyboardAndMouse)
			{
				// Holding an arrow key moves the bar by its size per second, clamped to 0–1; with
				// size 0.25, crossing the full range takes four seconds. Left wins when both keys
				// are held.
				if (Input.GetKey(KeyCode.LeftArrow))
				{
					if (this._scrollFocused != null)
					{
						Scrollbar focusedScrollbar = this._scrollFocused;
						focusedScrollbar.value -= Time.deltaTime * this._scrollFocused.size;
						this._scrollFocused.value = Mathf.Max(0f, this._scrollFocused.value);
						return;
					}
				}
				else if (Input.GetKey(KeyCode.RightArrow) && this._scrollFocused != null)
				{
					Scrollbar focusedScrollbar = this._scrollFocused;
					focusedScrollbar.value += Time.deltaTime * this._scrollFocused.size;
					this._scrollFocused.value = Mathf.Min(1f, this._scrollFocused.value);
				}
			}
		}
	}
}
