using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The popup menu whose confirmation dialog holds the look of each audio choice.
	/// </summary>
	public static class QudsPopupMenu
	{
		public static ConfirmationDialog m_ConfirmationDialog { get; } = new ConfirmationDialog();

		public class ConfirmationDialog
		{
			private readonly Dictionary<string, AudioChoiceData> _choices = new Dictionary<string, AudioChoiceData>();

			/// <summary>
			/// The data of the choice of that type, or null when there is none.
			/// </summary>
			public AudioChoiceData GetAudioChoiceData(string type) => type != null && _choices.TryGetValue(type, out AudioChoiceData data) ? data : null;
		}

		public class AudioChoiceData
		{
			public Color m_HighlightColour;
		}
	}
}
