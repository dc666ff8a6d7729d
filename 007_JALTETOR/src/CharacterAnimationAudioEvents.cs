/*
 * MonoBehaviour that takes animation audio event names for a character assigned from outside,
 * since Character has a private getter. GetEventTypes fills a caller's list.
 */
using System.Collections.Generic;
using BELLENO.Core.Animation;
using UnityEngine;

namespace JALTETOR;

public class CharacterAnimationAudioEvents : MonoBehaviour
{
	public CharacterInstance Character { private get; set; }

	public void InvokeCharacterAudioEvent(string audioEvent)
	{
	}

	public static void GetEventTypes(List<AnimationEventTypeInfo> eventTypes)
	{
	}
}
