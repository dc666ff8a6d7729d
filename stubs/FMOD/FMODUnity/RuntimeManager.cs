// Stand-in for FMOD for Unity's RuntimeManager, not the real one: only the members this project calls.
using UnityEngine;

namespace FMODUnity
{
	/// <summary>FMOD's runtime. There is no sound device here: events are accepted and not heard.</summary>
	public static class RuntimeManager
	{
		public static void PlayOneShot(EventReference eventReference, Vector3 position = default)
		{
			PlayOneShot(eventReference.Path, position);
		}

		public static void PlayOneShot(string path, Vector3 position = default)
		{
		}
	}
}
