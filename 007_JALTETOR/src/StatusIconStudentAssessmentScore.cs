/*
 * Status icon for a student's assessment score that only passes visibility and destruction through
 * to the base class and overrides HasTimedOut to return false, so it never reports a timeout.
 */
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR
{
	public class StatusIconStudentAssessmentScore : StatusIcon
	{
		private static readonly string StateExit = "EXIT";

		[SerializeField] private Animator _animator = null;
		[SerializeField] private Image _imageGrade = null;
		private SpriteAsyncOperationHandle _imageGradeAsyncOperation;

		public override void OnVisible(IStatusIconEmitter emitter)
		{
			base.OnVisible(emitter);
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
