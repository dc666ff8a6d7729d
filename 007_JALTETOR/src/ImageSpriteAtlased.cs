/*
 * Shows an atlased sprite reference on the required Image. Each OnEnable disposes the previous
 * handle and starts a new load, and OnDisable disposes the current one.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

[RequireComponent(typeof(Image))]
public class ImageSpriteAtlased : MonoBehaviour
{
	public AssetReferenceAtlasedSprite Sprite;

	private SpriteAsyncOperationHandle _operationHandle;

	private Image _image;

	private void OnEnable()
	{
		_image = GetComponent<Image>();
		_operationHandle = _image.LoadSpriteAsync(Sprite, _operationHandle);
	}

	private void OnDisable()
	{
		_operationHandle.Dispose();
	}
}
