using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// One prestige level: its number, title, and the prestige at which it and the next level start.
	/// </summary>
	public class PrestigeLevelAsset : ScriptableObject
	{
		public int Level;

		public string Title;

		public int Prestige;

		public int NextLevelMinPrestige;
	}
}
