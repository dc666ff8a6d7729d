/*
 * Pairs an audio emitter with a float time value kept alongside it.
 */
using BELLENO.Core.Audio;

namespace JALTETOR;

public class AmbientEmitter
{
	public float Time;

	public AudioEmitter Emitter;
}
