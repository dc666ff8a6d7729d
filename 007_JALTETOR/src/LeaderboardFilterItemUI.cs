/*
 * A leaderboard filter entry tied to one level config, with a button, a name label and an icon
 * loaded through an async sprite handle. It also holds the callback to run when pressed.
 */
using System;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using Unity.Entities;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Scripting;
using UnityEngine.UI;

namespace JALTETOR
{
	public class LeaderboardFilterItemUI : UINavigationFocus
	{
		public bool FilterIsActive
		{
			get
			{
				return default(bool);
			}
		}

		public LevelConfig LevelConfig { get; private set; }

		public UIButton Button
		{
			get
			{
				return null;
			}
		}

		public void Set(LevelConfig levelConfig, bool active, Action<LeaderboardFilterItemUI> onPressed)
		{
		}

		private void OnValueChanged_Button()
		{
		}

		public override void PrimaryPress()
		{
		}

		public void SetButton(bool selected)
		{
		}

		protected override void OnDestroy()
		{
		}

		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private Image _spriteIcon;

		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private Color _defaultColor;

		[SerializeField]
		private Color _highlightColor;

		/// <summary>
		/// The callback receives the item itself, so one handler shared by many items can tell
		/// which one was pressed.
		/// </summary>
		private Action<LeaderboardFilterItemUI> _onPressed;

		private SpriteAsyncOperationHandle _iconAsyncOperation;
	}
}
