/*
 * Serializable entry that pairs an audio event string with a display name and a colour.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class AmbienceAudioEvent
{
	public string DisplayName;

	public string Event;

	public Color Color;
}
