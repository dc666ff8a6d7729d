/*
 * Shows one level in the scrollable level list: its display name and an asynchronously loaded
 * screenshot, with the name's colours taken from a selected or deselected colour pair.
 */
using System;
using I2.Loc;
using TMPro;
using JALTETOR.Save;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
	[ExecuteInEditMode]
	public class SandboxLevelListItemUI : ScrollViewItem
	{
		private enum EState
		{
			Available = 0,
			Locked = 1
		}

		/// <summary> The level an item of the list shows. </summary>
		public class Data : ScrollViewItem.IData
		{
			/// <summary>
			/// Refresh shows this level's display name and loads its SandboxLevelScreenshot.
			/// </summary>
			public LevelConfig LevelConfig;
		}

		public UIButton Button;

		[SerializeField]
		private EState _state;

		[SerializeField]
		private Image _imageScreenshot;

		[SerializeField]
		private TMP_Text _textLevelName;

		[SerializeField]
		private Image _imageLevelName;

		[SerializeField]
		private Color _colourSelected;

		[SerializeField]
		private Color _colourDeselected;

		[SerializeField]
		private Color _textColourSelected;

		[SerializeField]
		private Color _textColourDeselected;

		private AsyncOperationHandle<UnityEngine.Object> _asyncHandleScreenshot;

		private bool _selected;

		public override UINavigationFocus NavigationFocus => Button;

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
			base.Refresh(dataIn);
			// Data of any other type is ignored after the base refresh, so the item keeps its
			// previous contents.
			if (!(dataIn is Data data))
			{
				return;
			}
			// The item also runs in edit mode, where it sets only the text and colours; asset
			// loading and the word-wrap change run only during play.
			if (Application.isPlaying)
			{
				if (_asyncHandleScreenshot.IsValid())
				{
					_asyncHandleScreenshot.Release();
				}
				_asyncHandleScreenshot = data.LevelConfig.SandboxLevelScreenshot.LoadAssetAsync<UnityEngine.Object>();
				_asyncHandleScreenshot.Completed += OnLevelScreenshotLoadCompleted;
				// Wrapping is on only for short name boxes. For example, a height of 100 wraps,
				// while 142 or more keeps the name on one line.
				bool shouldWrap = _textLevelName.rectTransform.sizeDelta.y < 142f;
				// The setting and the mesh rebuild change only when the desired wrap state differs
				// from the current one.
				if ((_textLevelName.enableWordWrapping && !shouldWrap) || (!_textLevelName.enableWordWrapping && shouldWrap))
				{
					_textLevelName.enableWordWrapping = shouldWrap;
					_textLevelName.ForceMeshUpdate();
				}
			}
			_textLevelName.text = data.LevelConfig.DisplayName;
			SetButtonState();
		}

		/// <summary>
		/// When the load has no result, the screenshot is set to null instead of to a fallback
		/// sprite.
		/// </summary>
		private void OnLevelScreenshotLoadCompleted(AsyncOperationHandle<UnityEngine.Object> handle)
		{
			Sprite sprite = null;
			if (handle.Result != null)
			{
				sprite = Sprite.Create((Texture2D)handle.Result, new Rect(0f, 0f, ((Texture2D)handle.Result).width, ((Texture2D)handle.Result).height), new Vector2(0.5f, 0.5f));
			}
			_imageScreenshot.sprite = sprite;
		}

		private void SetButtonState()
		{
			if (_textLevelName != null)
			{
				// The text reference is null-checked because the item also refreshes in edit mode.
				_textLevelName.color = (_selected ? _textColourSelected : _textColourDeselected);
			}
			_imageLevelName.color = (_selected ? _colourSelected : _colourDeselected);
		}

		/// <summary>
		/// A level is Available when it needs no purchase, or when its purchase controller reports
		/// CanPurchase. Otherwise it is Locked.
		/// </summary>
		private static EState CalculateState(LevelConfig levelConfig)
		{
			if (!levelConfig.RequiresPurchase)
			{
				return EState.Available;
			}
			if (levelConfig.PurchaseController != null && levelConfig.PurchaseController.CanPurchase)
			{
				return EState.Available;
			}
			return EState.Locked;
		}
	}
}
