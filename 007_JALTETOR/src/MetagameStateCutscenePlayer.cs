/*
 * A metagame state holding the integer queue passed in as levelIndexList, plus a camera, its
 * GameObject, a wait duration and a wait-before-cutscene flag. The constructor, the Enter, Update
 * and Exit overrides, and SetPinsToFaceCamera all have empty bodies.
 */
using System.Collections.Generic;
using GalmeVo;
using static JALTETOR.Advisor;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public class MetagameStateCutscenePlayer : MetagameState
	{
		private Queue<int> _cutsceneQueue;
		
		private GameObject _cameraGameObject;
		private Camera _camera;
		
		private float _waitBeforeStartingCameraCuts;
		private bool _waitBeforeCutscene;

		public MetagameStateCutscenePlayer(Queue<int> levelIndexList, bool waitBeforeCutscene)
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

		private void SetPinsToFaceCamera(Camera camera)
		{
		}
	}
}
