// Stand-in for FMOD for Unity's EventReference, not the real one: only the members this project calls.
namespace FMODUnity
{
	/// <summary>Names one FMOD Studio event by its path.</summary>
	[System.Serializable]
	public struct EventReference
	{
		public string Path;
	}
}
