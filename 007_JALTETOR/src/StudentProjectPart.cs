/*
 * Serializable visual pieces of one project part: a static and a skinned mesh object, set in the
 * inspector, with its animations.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public class StudentProjectPart
  {
    [SerializeField] private GameObject _staticMesh;
    [SerializeField] private GameObject _skinnedMesh;

    public MeshRenderer Static => default;
    public SkinnedMeshRenderer Skinned => default;
    public AnimationDefinition Animation;
    public AnimationDefinition[] IdleAnimations;
  }
}
