using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A character's actions and the desires that drive them.
	/// </summary>
	public static class CharacterAction
	{
		/// <summary>
		/// Each character's desire for its actions, worked out in the background once asked for.
		/// </summary>
		public class ActionDesires
		{
			/// <summary> The characters whose desires are asked for. </summary>
			public readonly HashSet<Entity> Requested = new HashSet<Entity>();

			/// <summary> The desires worked out, by character and action type. </summary>
			public readonly Dictionary<(Entity, int), float> Desires = new Dictionary<(Entity, int), float>();

			/// <summary> Asks for the character's desires to be worked out in the background. </summary>
			public void SendDesireMessageToBackground(Entity character) => Requested.Add(character);

			/// <summary> The desire last worked out for the character and action type; 0 when none is. </summary>
			public float GetDesireToActionInBackground(Entity character, int desireType, ref ComponentDataFromEntity<ECAcademicActivityParticipant> participants, ref ComponentDataFromEntity<ECStudent> students)
			{
				return Desires.TryGetValue((character, desireType), out float desire) ? desire : 0f;
			}
		}
	}
}
