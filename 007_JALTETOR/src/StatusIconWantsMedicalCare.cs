/*
 * Picks a medical-care HUD icon once, when the icon is initialised for a student. It filters
 * symptoms by the student's active disease or symptom, keeps only those that interrupt behaviour,
 * and loads the icon of the highest-weight match.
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
	public class StatusIconWantsMedicalCare : StatusIcon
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
					Symptom symptom2 = DataLibrary.Instance.SymptomLibrary.GetSymptom(student.BehaviourController.HealthController.ActiveDisease);
					// A symptom is kept if it is the active disease and that disease's symptom
					// replaces the break idle; otherwise it is kept only if it is the active
					// symptom.
					if(symptom2 == null || symptom.ID != student.BehaviourController.HealthController.ActiveDisease || !symptom.replaceBreakIdle)
					{
						return symptom.ID == student.BehaviourController.HealthController.ActiveSymptom;
					}
					return true;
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
				// An empty path, which is what a symptom without a HUD icon gives, leaves the
				// image unchanged.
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
