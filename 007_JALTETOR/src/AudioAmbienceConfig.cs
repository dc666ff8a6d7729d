/*
 * Holds designer-set ambience audio settings: event names for the sky, outside and three inside
 * levels, character-count thresholds, a volume fade time, and falloff curves.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

public class AudioAmbienceConfig : ScriptableObjectWithID
{
	public int MapWidth;

	public int MapHeight;

	public string SkyEvent;

	public string OutsideEvent;

	public string InsideLowEvent;

	public string InsideMedEvent;

	public string InsideHighEvent;

	public int LowCharacterCount;

	public int MedCharacterCount;

	public float VolumeLerpInSeconds;

	public AnimationCurve SkyVolumeFalloff;

	[FormerlySerializedAs("VolumeFalloff")]
	public AnimationCurve VolumeFalloff;

	public AmbienceAudioEvent[] AmbienceEvents;
}
