/*
 * Buffers one Unity animation event together with a time-to-live and a used flag.
 */
using UnityEngine;

namespace JALTETOR;

public class AnimEventBufferElement
{
	public float TimeToLive;

	public bool Used;

	public AnimationEvent Event;
}
