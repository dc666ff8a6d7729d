/*
 * A Unity MonoBehaviour for a student project's visual. It exposes a progress-item socket, and it
 * can be initialized, restored from saved part and quality data, activated and reset. It holds an
 * animation component, attach points, objects hidden when finished, the current part, and a
 * progress visual.
 */
using BELLENO.Core;
using BELLENO.Core.Animation;
using UnityEngine;

namespace JALTETOR
{
	public class StudentProjectVisualComponent : MonoBehaviour
	{
		public Transform ProgressItemSocket
		{
			get
			{
				return null;
			}
		}

		public void Initialize(StudentProject project)
		{
		}

		public void RestoreFromSave(int lastCompletedPart, int qualityLevel, StudentProjectDefinition definition)
		{
		}

		public void Activate()
		{
		}

		/// <summary>
		/// Unity also calls a MonoBehaviour method named Reset in the editor, when the component is
		/// first added or reset from the inspector.
		/// </summary>
		public void Reset()
		{
		}

		public void CompletePart(int part, StudentProjectPart partData)
		{
		}

		/// <summary>
		/// Works as a try-pattern lookup, with the bool reporting the result and socket cleared to
		/// null before returning.
		/// </summary>
		private bool GetSocketByName(string socketName, out Transform socket)
		{
			socket = null;
			return default(bool);
		}

		private void OnPartAttach(string socketName)
		{
		}

		private void OnPartPlaced()
		{
		}

		private void OnFinished()
		{
		}

		[SerializeField]
		private ItemLegacyAnimationComponent _animator;

		[SerializeField]
		private Transform _progressItemSocket;

		[SerializeField]
		private GameObject[] _hideWhenFinished;

		[SerializeField]
		private Transform[] AttachPoints;

		private int _part;

		private StudentProject _project;

		private StudentProjectPart _partData;

		private GameObject _currentPart;

		private GameObject _currentPartPrefab;

		private StudentProjectProgressVisualComponent _progressVisual;
	}
}
