using UnityEngine;

namespace JALTETOR
{
	public class VideoTutorialMenu : MonoBehaviour
	{
		public bool ThumbnailsLoaded { get; private set; }

		/// <summary> Loads the thumbnails of the tutorial videos; the menu lists no videos yet. </summary>
		public void LoadThumbnails()
		{
			ThumbnailsLoaded = true;
		}
	}
}
