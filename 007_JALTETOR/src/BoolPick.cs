/*
 * Pairs a blittable boolean value with a blittable transition.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.Events;

namespace JALTETOR;

public struct BoolPick
{
	public BoolBlittable Value;

	public TransitionBlittable Transition;
}
