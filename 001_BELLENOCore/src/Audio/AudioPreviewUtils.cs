using UnityEngine;

namespace BELLENO.Core.Audio
{
/// <summary>
/// Utility class for playing audio events in the editor
/// </summary>
public static class AudioPreviewUtils
{
	public static AudioSource CreateAudioPlayer()
	{
#if UNITY_EDITOR
		var go = new GameObject("audio player") { hideFlags = HideFlags.HideAndDontSave };
		var audioSource = go.AddComponent<AudioSource>();
        audioSource.hideFlags = HideFlags.HideAndDontSave;
        audioSource.Stop();
		audioSource.rolloffMode = AudioRolloffMode.Linear;
		return audioSource;
#else
		return null;
#endif
	}

	public static void PlayAudio(AudioEvent audioEvent, AudioSource audioSource)
	{
#if UNITY_EDITOR
		if ( audioEvent.Intro == null )
		{
			Debug.LogError("No A to play.");
			return;
		}
		
		audioSource.clip = audioEvent.Intro;
		audioSource.outputAudioMixerGroup = audioEvent.MixerGroup;
		audioSource.pitch = audioSource.pitch;

		audioSource.PlayDelayed(0);
#endif
	}
	
	public static void PlayAudioOutro(AudioEvent audioEvent, AudioSource audioSource)
	{
#if UNITY_EDITOR
		if ( audioEvent.Outro == null )
		{
			Debug.LogError("No A to play.");
			return;
		}
		
		audioSource.clip = audioEvent.Outro;
		audioSource.outputAudioMixerGroup = audioEvent.MixerGroup;
		audioSource.pitch = audioSource.pitch;

		audioSource.PlayDelayed(0);
#endif
	}
	
	public static void PlayAudioLoop(AudioEvent audioEvent, AudioSource introAudioSource, AudioSource loopAudioSource)
	{
#if UNITY_EDITOR
		if ( audioEvent.Loop == null )
		{
			Debug.LogError("No A to play.");
			return;
		}

		loopAudioSource.clip = audioEvent.Loop;
		loopAudioSource.outputAudioMixerGroup = audioEvent.MixerGroup;
		loopAudioSource.loop = true;

		if ( audioEvent.Intro != null )
		{
			introAudioSource.clip = audioEvent.Intro;
			introAudioSource.outputAudioMixerGroup = audioEvent.MixerGroup; 
			introAudioSource.PlayDelayed(0);
			loopAudioSource.PlayDelayed( ( float )introAudioSource.clip.samples / ( float )introAudioSource.clip.frequency );
		}
		else
		{
			loopAudioSource.PlayDelayed(0);
		}
#endif
	}
}
}
