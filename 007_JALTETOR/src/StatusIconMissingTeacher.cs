/*
 * Shows the qualification that a training session still needs a teacher for. Initialise walks from
 * the emitter's training group to its session instance and then to its training result, and logs
 * an error if any step is missing. From the result it keeps the staff and qualification
 * definitions. It loads the qualification's missing-icon variant into _icon and, when a masked
 * no-rarity icon exists, loads that into _subIcon; both loads finish later through Completed
 * callbacks.
 */
using JALTETOR;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class StatusIconMissingTeacher : StatusIcon
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Image _subIcon;

		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _iconOperationHandle;

		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _subIconOperationHandle;

		private StaffDefinition _staffDefinition;

		private QualificationDefinition _qualificationDefinition;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			TrainingSessionInstance trainingSessionInstance;
			TrainingResultInstance trainingResultInstance;
			if (this.Emitter != null && this.Emitter._trainingGroup != null && this.Emitter._trainingGroup._sessionInstance != null && this.Emitter._trainingGroup._sessionInstance.TryGetSessionInstance(out trainingSessionInstance) && trainingSessionInstance._trainingResult != null && trainingSessionInstance._trainingResult.TryGetResult(out trainingResultInstance))
			{
				this._staffDefinition = trainingResultInstance._staffDefinition;
				this._qualificationDefinition = trainingResultInstance._qualificationDefinition;
				RawSpritePath iconPath = this._qualificationDefinition.path;
				RawSpritePath missingIconPath;
				// Without a missing-icon variant the main icon is hidden and the sub-icon is never
				// tried.
				if (iconPath.TryGetMissingIconPath(out missingIconPath))
				{
					this._iconOperationHandle = TPAMManager.instance.GetIconSpriteAsync(missingIconPath);
					this._icon.enabled = true;
					this._iconOperationHandle.Completed += delegate(AsyncOperationHandle<UnityEngine.Sprite> spriteHandle)
					{
						this._icon.sprite = spriteHandle.Result;
					};
					RawSpritePath maskedIconNoRarity;
					if (this._qualificationDefinition.icon.TryGetMaskedIconNoRarity(out maskedIconNoRarity))
					{
						this._subIconOperationHandle = TPAMManager.instance.GetIconSpriteAsync(maskedIconNoRarity);
						this._subIcon.enabled = true;
						this._subIconOperationHandle.Completed += delegate(AsyncOperationHandle<UnityEngine.Sprite> spriteHandle)
						{
							this._subIcon.sprite = spriteHandle.Result;
						};
						return;
					}
				}
				else
				{
					this._icon.enabled = false;
				}
				return;
			}
			// Reached only when a lookup in the chain above fails; every successful lookup returns
			// before this line.
			DebugLogger.LogError("Can't find TrainingGroup, TrainingSessionInstance or TrainingResultInstance");
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
