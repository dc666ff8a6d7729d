/*
 * Picks a pastoral-care HUD icon when initialised for a student. Only the symptom matching the
 * favourite mindset is considered, and only if it replaces the wellbeing mindset and interrupts
 * behaviour; its icon is then loaded into the image.
 */
using System.Linq;
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR
{
	public class StatusIconWantsPastoralCare : StatusIcon
	{
		[SerializeField] private Image _icon = null;
		private SpriteAsyncOperationHandle _iconAsyncOperation;
		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			if(emitter.Bound is StudentInstance student)
			{
				_IconIdleState iconIdleState = (from s in DataLibrary.Instance.SymptomLibrary.Symptoms.Where(delegate(Symptom symptom)
				{
					Symptom symptom2 = DataLibrary.Instance.SymptomLibrary.GetSymptom(student.BehaviourController.WellbeingController.FavouriteMindsetID);
					// symptom2 is fetched by the same ID, so this keeps symptoms whose ID is the
					// favourite mindset, and only when that mindset's symptom sets
					// replacesWellbeingMindset.
					return symptom2 != null && symptom.ID == student.BehaviourController.WellbeingController.FavouriteMindsetID && symptom2.replacesWellbeingMindset;
				})
					where s.interruptBehaviour != _InterruptBehaviour.None
					orderby s.IconWeight descending
					select new _IconIdleState
					{
						IconPath = s.HasIconHud() ? s.GetIconHudPath(student.Appearance) : "",
						Symptom = s
					} into ab
					orderby ab.Symptom.weight descending
					select ab).FirstOrDefault();
				if(iconIdleState != null && !string.IsNullOrEmpty(iconIdleState.IconPath) && _icon != null)
				{
					_iconAsyncOperation = _icon.SetSprite(iconIdleState.IconPath);
				}
			}
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
