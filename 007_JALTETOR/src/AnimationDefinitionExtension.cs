/*
 * Serializable ID-bearing asset that attaches a motion reference and a change stamp to an
 * animation definition, which it refers to by integer.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class AnimationDefinitionExtension : ScriptableObjectWithID
{
	public int AnimationDefinition;

	public float LastChangeStamp;

	[SerializeField]
	public MotionReference Motion;

	private void OnDataChange()
	{
	}
}
