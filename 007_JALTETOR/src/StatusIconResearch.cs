/*
 * Progress icon for research in a room. Initialise caches the room and the hospital's research
 * manager, resolves the treatment room's definition and loads its blank icon asynchronously,
 * hiding the icon if resolution fails. SetComplete and SetCancelled both fire the CANCEL trigger.
 * Completion also resets the manager's completed state, or destroys the icon when there is no
 * research room, and OnUpdate keeps resetting that state while the icon is completed.
 */
using JALTETOR;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class StatusIconResearch : StatusIconWithFill, IStatusIconUpdate
	{
		private static readonly string StateExit = "EXIT";

		private static readonly int ParamShow = Animator.StringToHash("SHOW");

		private static readonly int ParamCancel = Animator.StringToHash("CANCEL");

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Animator _animator;

		private RoomInstance _room;

		private ResearchManager _researchManager;

		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _iconAsyncOperation;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			this._room = emitter.GetFocusObject<RoomInstance>();
			this._researchManager = GameState.instance.hospital.researchManager;
			RoomList roomList;
			RoomDefinition roomDefinition;
			// Expects the focus to be a treatment room; the resolved path is written into
			// roomList's guid, which Assets.Interactive then resolves to the room definition.
			if (TPPathUtils.TryResolveIconPath(emitter.GetFocusObject<TreatmentRoomInstance>().Definition.path, "Prs", out roomList.guid) && Assets.Interactive.Resolve(roomList, out roomDefinition))
			{
				this._iconAsyncOperation = TPAMManager.instance.GetIconSpriteAsync(roomDefinition.icon.blank);
				this._icon.enabled = true;
				this._iconAsyncOperation.Completed += delegate(AsyncOperationHandle<Sprite> spriteHandle)
				{
					this._icon.sprite = spriteHandle.Result;
				};
				return;
			}
			this._icon.enabled = false;
		}

		public override void OnVisible(IStatusIconEmitter emitter)
		{
			base.OnVisible(emitter);
		}

		public new void OnUpdate()
		{
			if (this.Emitter == null)
			{
				return;
			}
			// The reset repeats on every update after completion, not just once.
			if (this._completed)
			{
				this._researchManager.ResetResearchCompleted();
			}
		}

		public void SetComplete()
		{
			this._completed = true;
			// Completion reuses the CANCEL trigger, the same one SetCancelled fires.
			this._animator.SetTrigger(StatusIconResearch.ParamCancel);
			if (this._researchManager.researchRoomInstance != null)
			{
				this._researchManager.ResetResearchCompleted();
				return;
			}
			this.Destroy();
		}

		public void SetCancelled()
		{
			this._cancelled = true;
			this._animator.SetTrigger(StatusIconResearch.ParamCancel);
		}

		public override bool HasTimedOut()
		{
			return false;
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
