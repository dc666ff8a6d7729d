/*
 * Unity component for one map pin, holding its serialized animator, collider, level ID, debug
 * text, camera, face-camera component and cutscene data. Its properties return defaults: null,
 * zero or false. Awake, setup, cleanup, the event handlers and RefreshPinState have empty bodies.
 */
using TMPro;
using BELLENO.Core.StateMachine;
using UnityEngine;

namespace JALTETOR
{
	public class MetagameMapPin : MonoBehaviour
	{
		[SerializeField] private Animator _animator;
		[SerializeField] private Collider _collider;
		[SerializeField] private int _levelID;
		[SerializeField] private bool _isDebugPin;
		[SerializeField] private TextMesh _debugText;
		[SerializeField] private Camera _camera;
		[SerializeField] private FaceCameraComponent _faceCameraComponent;
		[SerializeField] private MetagameStateCutsceneCut.Data _cutsceneData;
		private LevelLiteConfig _levelConfig;
		private Metagame _metagame;
		/// <summary>
		/// These readonly fields can be set only in an initializer or constructor, and the class
		/// has neither, so each holds 0.
		/// </summary>
		private readonly int _stateHidden;
		private readonly int _stateShow;
		private readonly int _stateUnlocked;
		private readonly int _stateStar0;
		private readonly int _stateStar1;
		private readonly int _stateStar2;
		private readonly int _stateComplete;
		private readonly int _paramShow;
		private readonly int _paramUnlock;
		private readonly int _paramStars;
		public MetagameStateCutsceneCut.Data CutsceneData => default;
		public Transform Transform => null;
		public int LevelID => 0;
		public bool IsDebugPin => false;
		public Camera Camera => null;
		public FaceCameraComponent FaceCameraComponent => null;
		
		private void Awake()
		{
		}

		public void SetupForLevel(LevelLiteConfig level)
		{
		}

		public void Cleanup()
		{
		}

		private void OnLevelStateChanged(int levelID, LevelUnlockState unlockState)
		{
		}

		private void OnStarAwarded(int levelID, LevelStarRank starRank)
		{
		}

		public void RefreshPinState(bool forceSkipAnimation = false)
		{
		}

		/// <summary>
		/// An out parameter must be assigned before returning, so distance becomes 0 and every ray
		/// reports no hit.
		/// </summary>
		public bool RayCast(Ray ray, float rayLength, out float distance)
		{
			distance = default;
			return false;
		}
	}
}
