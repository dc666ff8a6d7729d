/*
 * Shows which qualification a handyman lacks for the job the emitter points at. Each update looks
 * the job up by the emitter's job instance id. It first tries this when the emitter has a room,
 * then, if that fails, when item visibility is on, and both paths hand the job to the same icon
 * routine. For a handyman with no broom on themselves or the player, it loads the legendary broom
 * qualification's icon and masked sub-icon asynchronously and shows the qualification root. Other
 * known staff types change nothing.
 */
using JALTETOR;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public partial class StatusIconMissingStaff : StatusIcon, IStatusIconUpdate
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Transform _rootQualification;

		[SerializeField]
		private Image _subIcon;

		/// <summary>
		/// Handle for the main icon load; its Completed callback writes the loaded sprite into
		/// _icon.
		/// </summary>
		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _iconAsyncOperation;

		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _subIconAsyncOperation;

		private StaffType _staffType;

		private QualificationDefinition _qualificationDefinition;

		public new void OnUpdate()
		{
			// The room path wins: when it finds the job, the item path is not tried in the same
			// update.
			if (SetMissingRoomIconFromJob(this.Emitter._room, this.Emitter._jobInstanceId))
			{
				return;
			}
			this.SetMissingItemIconFromJob(this.Emitter._jobInstanceId);
		}

		private bool SetMissingRoomIconFromJob(RoomInstance room, int jobInstanceID)
		{
			StaffJobInstance staffJobInstance;
			if (room != null && this.TryGetStaffJobInstance(jobInstanceID, out staffJobInstance))
			{
				this.SetMissingIconsForJobInstance(staffJobInstance);
				return true;
			}
			return false;
		}

		private bool SetMissingItemIconFromJob(int jobInstanceID)
		{
			StaffJobInstance staffJobInstance;
			// Also needs the Items visibility flag, so with items hidden and no usable room the
			// icon is left as it was.
			if (RoomVisibility.IsSet(RoomVisibility.Items) && this.TryGetStaffJobInstance(jobInstanceID, out staffJobInstance))
			{
				this.SetMissingIconsForJobInstance(staffJobInstance);
				return true;
			}
			return false;
		}

		private bool TryGetStaffJobInstance(int jobInstanceID, out StaffJobInstance jobInstance)
		{
			Assets assets;
			GameState gameState;
			// If Assets.Interactive or GameState.instance is missing, this returns false with a
			// null job instead of going further.
			if ((assets = Assets.Interactive) != null && (gameState = GameState.instance) != null)
			{
				// Looks the job up by id in the player's staff job list; a null result counts as
				// not found.
				var data = assets.GetData(gameState.player.staffJobManager.jobs, jobInstanceID);
				if (data != null)
				{
					jobInstance = data;
					return true;
				}
			}
			jobInstance = null;
			return false;
		}

		private void SetMissingIconsForJobInstance(StaffJobInstance jobInstance)
		{
			CharacterInstance character;
			bool hasItems;
			GameState gameState;
			GearAssets gearAssets;
			this._staffType = jobInstance.staffType;
			switch (this._staffType)
			{
				case StaffType.Handyman:
					character = jobInstance.StaffAssigned;
					// With no one assigned nothing is changed, and the qualification root keeps
					// whatever state it had.
					if (character == null)
					{
						return;
					}
					hasItems = ItemUtils.HasItems(character.GetFlow(), ItemCategory.Broom);
					// A broom held by the staff member or by the player both count; only when
					// neither has one is the qualification icon loaded.
					if (!hasItems && (gameState = GameState.instance) != null)
					{
						hasItems = ItemUtils.HasItems(Flow.FromObject(gameState.player), ItemCategory.Broom);
					}
					if (!hasItems && (gearAssets = GearAssets.Interactive) != null)
					{
						this._qualificationDefinition = gearAssets.GetDefinition("Legendary_Broom_Handyman");
						RawSpritePath rawSpritePath;
						// If the definition is missing or its path does not resolve, the main icon
						// is hidden and the sub-icon is left as it was.
						if (this._qualificationDefinition != null && TPPathUtils.TryResolveIconPath(this._qualificationDefinition.path, "Prs", out rawSpritePath))
						{
							this._iconAsyncOperation = TPAMManager.instance.GetIconSpriteAsync(rawSpritePath);
							this._icon.enabled = true;
							// The sprite arrives later, so until the load completes _icon is
							// enabled but still shows its previous sprite.
							this._iconAsyncOperation.Completed += delegate(AsyncOperationHandle<UnityEngine.Sprite> spriteHandle)
							{
								this._icon.sprite = spriteHandle.Result;
							};
							RawSpritePath maskedIconNoRarity;
							if (this._qualificationDefinition.icon.TryGetMaskedIconNoRarity(out maskedIconNoRarity))
							{
								this._subIconAsyncOperation = TPAMManager.instance.GetIconSpriteAsync(maskedIconNoRarity);
								this._subIcon.enabled = true;
								this._subIconAsyncOperation.Completed += delegate(AsyncOperationHandle<UnityEngine.Sprite> spriteHandle)
								{
									this._subIcon.sprite = spriteHandle.Result;
								};
							}
						}
						else
						{
							this._icon.enabled = false;
						}
					}
					// Reached for any assigned handyman, including one who already has a broom.
					this._rootQualification.gameObject.SetActive(true);
					return;
				case StaffType.Doctor:
				case StaffType.Admin:
				case StaffType.Gardener:
				case StaffType.Receptionist:
				case StaffType.Researcher:
				case StaffType.Security:
				case StaffType.Cleaner:
					// These are known types with no missing-item icon; only values outside this
					// list reach the error log.
					return;
				default:
					DebugLogger.LogError("Wrong StaffType: " + this._staffType.ToString());
					return;
			}
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
