/*
 * MonoBehaviour with a name label, a screenshot image and, at runtime only, a texture and an
 * Addressables operation handle. Unity calls Awake when the object is created and OnDestroy at
 * teardown, while Set and the load-completion method run in between.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardOrganisationWidget :
MonoBehaviour
	{
		[SerializeField]
		private TMPro.TMP_Text _textName;

		[SerializeField]
		private UnityEngine.UI.Image _imageScreenhsot;

		/// <summary>
		/// Has no SerializeField, so Unity does not save it with the scene or prefab and it exists
		/// only at runtime.
		/// </summary>
		private UnityEngine.Texture2D _screenshotTexture;

		/// <summary>
		/// The handle's type argument matches the parameter of OnScreenshotLoadCompleted.
		/// </summary>
		private UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.Object> _asyncHandleScreenshot;

		private void Awake()
		{
		}

		private void OnDestroy()
		{
		}

		public void Set()
		{
		}

		private void OnScreenshotLoadCompleted(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.Object> handle)
		{
		}
	}
}
