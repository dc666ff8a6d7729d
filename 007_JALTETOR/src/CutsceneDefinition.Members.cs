using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// How a cut's camera moves, and what each cut plays.
	/// </summary>
	public partial class CutsceneDefinition
	{
		public enum CameraType
		{
			Static,
			PanToLeft,
			PanToRight,
			DimensionalEscape
		}

		public partial class CameraCut
		{
			public enum LensFlareMode
			{
				Game,
				Disabled
			}

			/// <summary>
			/// One clip of a cut's dialogue, with its localised version.
			/// </summary>
			public class CutAudioClip
			{
				public bool isLocalized;
				public AudioClip audioClip;
				public AudioClip audioClipLocalized;
			}

			public class CutAudioClipList : List<CutAudioClip>
			{
			}

			/// <summary>
			/// An effect of the cut whose audio may still be loading when the cut starts.
			/// </summary>
			public class CutEffect
			{
				public bool isValid;
				public bool isAudioLoading;
			}

			public CameraType type;
			public LensFlareMode lensFlareMode;
			public List<CutEffect> effects = new List<CutEffect>();
			public CutAudioClipList audioClips = new CutAudioClipList();
		}
	}
}
