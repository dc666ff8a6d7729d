using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The badge a career goal awards: its name, description and the key of its icon.
	/// </summary>
	public class CareerBadgeDefinition : ScriptableObject
	{
		public LocalisedString displayName;

		public LocalisedString description;

		public string icon;
	}
}
