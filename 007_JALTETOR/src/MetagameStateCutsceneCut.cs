/*
 * Defines a metagame state for one camera cut, set up by a serialisable Data struct, cutscene
 * overrides and a Camera passed to the constructor. Its fields track three things, each with its
 * own flag or timer: a camera pan between start and target focal points and offsets, a delayed
 * advisor message, and a final wait. Private helpers cover camera motion, the advisor message, the
 * final wait and placing the camera. Every method body is empty except IsSkipPressed, which
 * returns false.
 */
using System;
using static JALTETOR.Advisor;
using static JALTETOR.Message;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public class MetagameStateCutsceneCut : MetagameState
	{
		[Serializable]
		public struct Data
		{
			public bool WaitBeforeCut;
			
			public bool NoCameraCut;
			public bool UseSpecifiedStartCamera;
			public bool UseGameCameraAsTarget;
			
			public Transform StartCameraLocation;
			public Transform StartCameraFocalPoint;
			public Transform TargetCameraLocation;
			public Transform TargetCameraFocalPoint;
			
			public bool NoAdvisorMessage;
			public MetagameCutsceneAdvisorMessage AdvisorMessage;
		}

		/// <summary>
		/// Neither static field has an initialiser, and the class has no static constructor, so
		/// both stay at 0f.
		/// </summary>
		private static readonly float TimeToWaitForAdvisorMessage;
		private static readonly float FinalWaitLengthInSeconds;
		
		private Data _data;
		
		private MetagameCutsceneOverrides.Overrides _overrides;
		private Camera _camera;
		
		private MessageQueueAdvisor _messageQueue;
		
		private Vector3 _startFocalPoint;
		private Vector3 _targetFocalPoint;
		
		private Vector3 _startCameraOffset;
		private Vector3 _targetCameraOffset;
		
		private float _panDuration;
		private float _panTimeElapsed;
		private bool _cameraPanIsFinished;
		
		private float _timeUntilAdvisorMessage;
		private bool _waitingToShowAdvisorMessage;
		private bool _advisorMessageIsFinished;
		
		private MessageAdvisor _messageAdvisor;
		
		private float _finalTimer;
		
		public MetagameStateCutsceneCut(Data data, MetagameCutsceneOverrides.Overrides overrides, Camera camera)
		{
		}

		public override void Enter()
		{
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
		}
		
		private void UpdateCameraMotion()
		{
		}

		private void UpdateAdvisorMessage()
		{
		}

		private void UpdateFinalWait()
		{
		}

		private void SetCameraPositionAndFocalPoint(Vector3 position, Vector3 focalPoint)
		{
		}

		private bool IsSkipPressed()
		{
			return false;
		}
	}
}
