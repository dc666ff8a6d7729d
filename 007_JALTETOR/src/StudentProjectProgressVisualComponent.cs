/*
 * A Unity MonoBehaviour for a student project's progress visual, holding a serialized animation
 * component and rig root, a bone array with a string-keyed bone lookup, and the StudentProject it
 * was initialized with.
 */
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Animation;
using UnityEngine;

namespace JALTETOR
{
	public class StudentProjectProgressVisualComponent : MonoBehaviour
	{
		public void ToggleOpen(bool open)
		{
		}

		private void Awake()
		{
		}

		public void Initialize(StudentProject studentProject)
		{
		}

		public void SetPart(SkinnedMeshRenderer skinnedMesh, AnimationDefinition idleAnim)
		{
		}

		public void PlayAnim(AnimationDefinition anim)
		{
		}

		private void OnComplete()
		{
		}

		[SerializeField]
		private ItemLegacyAnimationComponent _animator;

		[SerializeField]
		private Transform _rigRoot;

		private Transform[] _rigBones;

		/// <summary>
		/// Maps a string key to a rig Transform, held alongside the plain _rigBones array.
		/// </summary>
		private Dictionary<string, Transform> _rigBonesLookup;

		private StudentProject _project;
	}
}
