using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class UIPlatformAvatarImage : MonoBehaviour
	{
		[SerializeField]
		private Image _image;

		/// <summary>
		/// Fits the avatar to its frame; callers switch it off for avatars shown at a fixed size.
		/// </summary>
		public Behaviour Scaling;

		/// <summary> The platform user the avatar shows. </summary>
		public BELLENO.Core.OnlinePlayerID PlatformUser { get; private set; }

		public void SetPlatform(BELLENO.Core.OnlinePlayerID user) => PlatformUser = user;

		/// <summary>
		/// Shows the avatar; a null avatar hides the image.
		/// </summary>
		public void Set(Sprite avatar)
		{
			_image.sprite = avatar;
			_image.enabled = avatar != null;
		}
	}
}
