/*
 * Extension methods that load Addressables sprites onto UI Images or SpriteRenderers and return a
 * SpriteAsyncOperationHandle for the caller to keep and later dispose or release. Each loader
 * applies a finished load at once and otherwise applies it from the Completed callback. The sprite
 * is set through a private SetSprite that does nothing for a destroyed target or a failed load.
 * Overloads that take a previous handle dispose it only after starting the new load.
 */
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR;

public static class ImageExtensions
{
	public static SpriteAsyncOperationHandle LoadSpriteAsync(this SpriteRenderer spriteRenderer, AssetReferenceT<Sprite> sprite)
	{
		// An invalid key starts no load and returns the DUMMY handle, so the renderer's sprite is
		// left as it is.
		if (!sprite.RuntimeKeyIsValid())
		{
			return SpriteAsyncOperationHandle.DUMMY;
		}
		AsyncOperationHandle<Sprite> asyncOperationHandle = sprite.LoadAssetAsync();
		// When the load has already finished, the sprite is applied within this call; otherwise it
		// is set when Completed fires.
		if (!asyncOperationHandle.IsDone)
		{
			asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
			{
				SetSprite(spriteRenderer, op);
			};
		}
		else
		{
			SetSprite(spriteRenderer, asyncOperationHandle);
		}
		return new SpriteAsyncOperationHandle(asyncOperationHandle);
	}

	/// <summary>
	/// Starts the load of the sprite; an invalid reference starts none and gives a handle with
	/// nothing to release.
	/// </summary>
	public static SpriteAsyncOperationHandle LoadAsyncSafely(this AssetReferenceT<Sprite> sprite, string context)
	{
		if (sprite == null || !sprite.RuntimeKeyIsValid())
			return SpriteAsyncOperationHandle.DUMMY;
		// No sprite is assigned here. The handle is built from both the reference and its load,
		// and the caller applies the result.
		return new SpriteAsyncOperationHandle(sprite, sprite.LoadAssetAsync());
	}

	private static void SetSprite(SpriteRenderer spriteRenderer, AsyncOperationHandle<Sprite> operation)
	{
		// The Unity null check also catches a renderer that was destroyed while the load ran. A
		// failed load leaves the current sprite in place.
		if (!(spriteRenderer == null) && operation.Status == AsyncOperationStatus.Succeeded)
		{
			spriteRenderer.sprite = operation.Result;
		}
	}

	public static SpriteAsyncOperationHandle LoadAsset(this AssetReferenceT<Sprite> sprite, Image image) => image.LoadSpriteAsync(sprite);

	/// <summary>
	/// Shows the image fully opaque, or hides it by a zero alpha.
	/// </summary>
	public static void SetAlpha(this Image image, bool visible)
	{
		Color color = image.color;
		color.a = visible ? 1f : 0f;
		image.color = color;
	}

	/// <summary>
	/// Loads the sprite stored under the key and hands it, with the key, to the callback once the
	/// load succeeds; the caller decides what the image shows.
	/// </summary>
	public static void LoadAssetAsync(this Image image, string key, AssetLoadedCallback<Sprite> callback)
	{
		if (string.IsNullOrEmpty(key))
			return;
		AsyncOperationHandle<Sprite> asyncOperationHandle = Addressables.LoadAssetAsync<Sprite>(key);
		if (!asyncOperationHandle.IsDone)
		{
			asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
			{
				// The image is only checked and never changed here. If the image was destroyed or
				// the load failed, the callback is skipped.
				if (image != null && op.Status == AsyncOperationStatus.Succeeded)
					callback?.Invoke(op.Result, key);
			};
		}
		else if (image != null && asyncOperationHandle.Status == AsyncOperationStatus.Succeeded)
		{
			callback?.Invoke(asyncOperationHandle.Result, key);
		}
	}

	public static SpriteAsyncOperationHandle LoadAsset<T>(this AssetReferenceT<Sprite> sprite, Image image) => image.LoadSpriteAsync(sprite);

	public static SpriteAsyncOperationHandle LoadSpriteAsync(this Image image, AssetReferenceT<Sprite> sprite)
	{
		if (!sprite.RuntimeKeyIsValid())
		{
			// Unlike the SpriteRenderer overload, an invalid key here returns a
			// default-constructed handle rather than DUMMY.
			return new SpriteAsyncOperationHandle();
		}
		AsyncOperationHandle<Sprite> asyncOperationHandle = sprite.LoadAssetAsync();
		if (!asyncOperationHandle.IsDone)
		{
			asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
			{
				SetSprite(image, op, 1f);
			};
		}
		else
		{
			SetSprite(image, asyncOperationHandle, 1f);
		}
		return new SpriteAsyncOperationHandle(asyncOperationHandle);
	}

	/// <summary>
	/// The sprite and the alpha are set together, so an image hidden during loading becomes visible
	/// only once its sprite is in place.
	/// </summary>
	private static void SetSprite(Image image, AsyncOperationHandle<Sprite> operation, float alpha)
	{
		if (!(image == null) && operation.Status == AsyncOperationStatus.Succeeded)
		{
			image.sprite = operation.Result;
			Color color = image.color;
			color.a = alpha;
			image.color = color;
		}
	}

	/// <summary>
	/// Loads the sprite stored under the key and shows it on the image once the load succeeds.
	/// </summary>
	public static SpriteAsyncOperationHandle SetSprite(this Image image, string key)
	{
		AsyncOperationHandle<Sprite> asyncOperationHandle = Addressables.LoadAssetAsync<Sprite>(key);
		if (!asyncOperationHandle.IsDone)
		{
			asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
			{
				SetSprite(image, op, 1f);
			};
		}
		else
		{
			SetSprite(image, asyncOperationHandle, 1f);
		}
		return new SpriteAsyncOperationHandle(asyncOperationHandle);
	}

	/// <summary>
	/// Loads the sprite into the image; the handle gives up the load it held and holds the new one.
	/// </summary>
	public static void SetAsSpriteAssetReference(this Image image, AssetReferenceT<Sprite> sprite, ref SpriteAsyncOperationHandle handle)
	{
		// Writing through ref leaves the caller's field holding the new load, and the overload
		// called here disposes the old one.
		handle = image.LoadSpriteAsync(sprite, handle);
	}

	/// <summary>
	/// Releases the handle's load and empties the handle; clearSprite also takes the sprite off the image.
	/// </summary>
	public static void ReleaseAddressableSpriteAsset(this Image image, ref SpriteAsyncOperationHandle handle, bool clearSprite = true)
	{
		// The sprite is taken off the image before the release. Resetting the handle to default
		// keeps the caller's field from holding on to the released load.
		if (clearSprite && image != null)
			image.sprite = null;
		handle.Release();
		handle = default;
	}

	public static SpriteAsyncOperationHandle LoadSpriteAsync(this Image image, AssetReferenceT<Sprite> iconReference, SpriteAsyncOperationHandle iconOperationHandle)
	{
		float originalAlpha = 1f;
		if (image != null)
		{
			Color color = image.color;
			originalAlpha = color.a;
			image.sprite = null;
			// Subtracting a colour whose only nonzero channel is the current alpha sets alpha to 0
			// and keeps RGB. For example, (1, 0.5, 0.5, 0.8) becomes (1, 0.5, 0.5, 0), and a
			// successful load sets alpha back to 0.8. With a null image, the alpha restored is 1.
			image.color = color - new Color(0f, 0f, 0f, color.a);
		}
		SpriteAsyncOperationHandle spriteAsyncOperationHandle = iconOperationHandle;
		SpriteAsyncOperationHandle result = new SpriteAsyncOperationHandle();
		if (iconReference.RuntimeKeyIsValid())
		{
			AsyncOperationHandle<Sprite> asyncOperationHandle = iconReference.LoadAssetAsync();
			if (!asyncOperationHandle.IsDone)
			{
				asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
				{
					SetSprite(image, op, originalAlpha);
				};
			}
			else
			{
				SetSprite(image, asyncOperationHandle, originalAlpha);
			}
			result = new SpriteAsyncOperationHandle(asyncOperationHandle);
		}
		// The old handle is disposed after the new load starts. It is also disposed when the
		// reference is invalid; then a default handle is returned and the image stays empty and
		// transparent.
		spriteAsyncOperationHandle.Dispose();
		return result;
	}

	public static SpriteAsyncOperationHandle LoadSpriteAsync(this SpriteRenderer spriteRenderer, AssetReferenceT<Sprite> iconReference, SpriteAsyncOperationHandle iconOperationHandle)
	{
		SpriteAsyncOperationHandle spriteAsyncOperationHandle = iconOperationHandle;
		SpriteAsyncOperationHandle result = new SpriteAsyncOperationHandle();
		// The renderer is not cleared first, so it keeps its old sprite until the new load
		// succeeds.
		if (iconReference.RuntimeKeyIsValid())
		{
			AsyncOperationHandle<Sprite> asyncOperationHandle = iconReference.LoadAssetAsync();
			if (!asyncOperationHandle.IsDone)
			{
				asyncOperationHandle.Completed += delegate(AsyncOperationHandle<Sprite> op)
				{
					SetSprite(spriteRenderer, op);
				};
			}
			else
			{
				SetSprite(spriteRenderer, asyncOperationHandle);
			}
			result = new SpriteAsyncOperationHandle(asyncOperationHandle);
		}
		spriteAsyncOperationHandle.Dispose();
		return result;
	}
}
