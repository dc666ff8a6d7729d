/*
 * Displays one research project as an entry in a scroll list. Refresh binds a ResearchProject,
 * picks which of the default, new, in-progress and not-started roots are visible, colors the
 * button by project type and loads the icon asynchronously. Update then re-reads progress and the
 * name every frame. Reset puts the item back to its default, non-interactive look, so a reused
 * item shows nothing from its last project until Refresh binds new data. Update and Refresh share
 * the bound project field.
 */
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
	/// <summary>
	/// Widget that displays a high level description of a research project that's displayed in the RoomMenuResearch.
	/// </summary>
	public class ResearchMenuProjectItem : ScrollViewItem
	{
		/// <summary>
		/// Hides the base Button member behind the serialized UIButton, so callers using this type
		/// get the same button that navigation focuses.
		/// </summary>
		public new UIButton Button { get { return _button; } }

		public override UINavigationFocus NavigationFocus { get { return _button; } }

		/// <summary>
		/// Shows only the default root and disables the button; Refresh turns these back on once a
		/// project is bound.
		/// </summary>
		public override void Reset()
		{
			_rootDefault.SetActive(true);
			_rootNewProject.SetActive(false);
			_rootInProgress.SetActive(false);
			_rootNotStarted.SetActive(false);

			_button.interactable = false;
		}

		/// <summary>
		/// Polls the bound project every frame so the bar and percentage follow progress without
		/// another Refresh; it does nothing until a project has been bound, and an empty ItemName
		/// stops before the name text is set.
		/// </summary>
		private void Update()
		{
			if (_project != null)
			{
				_barInProgress.Setup(_project.Progress);
				_textProgress.text = _project.ProgressPercentage;

				ResearchProjectDefinition recipe = _project.RecipeDefinition;
				if (recipe != null)
				{
					if (string.IsNullOrEmpty(recipe.ItemName))
						return;

					LocalizableTooltipManager.SetLocalizedText(_textNameNotStarted, recipe.ItemName);
				}
			}
		}
		public override void Refresh(IData dataIn)
		{
			bool isNewProject = false;

			// Data that is not a ResearchProject leaves the previously bound project in place and
			// is treated as not new.
			if (dataIn is ResearchProject researchProject)
			{
				_project = researchProject;

				isNewProject = researchProject.IsNew;
			}

			// The listener is removed before the new-project check, so an item reused for a
			// project that is no longer new stops pinging on select, and repeated Refresh calls do
			// not stack listeners.
			_button.onSelect.SafeRemoveListener(_ping.StopPing);

			_rootDefault.SetActive(false);
			_rootNewProject.SetActive(isNewProject);
			// Status picks the visible root: InProgress shows the progress root and Available
			// shows the not-started root; any other status shows neither.
			_rootInProgress.SetActive(_project.Status == EResearchProjectStatus.InProgress);
			_rootNotStarted.SetActive(_project.Status == EResearchProjectStatus.Available);

			if (isNewProject)
			{
				_button.onSelect.SafeAddListener(_ping.StopPing);
				_ping.gameObject.SetActive(true);
			}
			else
			{
				_ping.gameObject.SetActive(false);
			}

			_button.interactable = true;
			_definition = _project.RecipeDefinition;

			if (_definition != null)
			{
				// An empty item name returns here, which also skips the button colors and the icon
				// load below.
				if (string.IsNullOrEmpty(_definition.ItemName))
					return;

				LocalizableTooltipManager.SetLocalizedText(_textNameNotStarted, _definition.ItemName);

				// ColorBlock is a struct, so the copy is edited and then written back to the
				// button for the change to take effect.
				ColorBlock colors = _button.Component.colors;

				// Commercial projects get the commercial idle and hover colors; every other type
				// uses the academic pair.
				if (_project.RecipeDefinition.ProjectType == EResearchProjectType.Commercial)
				{
					colors.normalColor = _colorCommercialIdle;
					colors.highlightedColor = _colorCommercialHover;
				}
				else
				{
					colors.normalColor = _colorAcademicIdle;
					colors.highlightedColor = _colorAcademicHover;
				}

				_button.Component.colors = colors;
			}

			// The icon is reloaded only when no sprite is set or its name differs from the
			// definition's icon name, so refreshing the same project skips the load.
			if (_definition != null && (_icon.sprite == null || _icon.sprite.name != _definition.Icon.Name))
			{
				_iconOperationHandle.LoadFromAddressableRoomSpriteAsync(_definition.Icon);
				// The sprite is assigned when the asynchronous load completes, not during Refresh.
				_iconOperationHandle.OnComplete += delegate (BELLENOSprite sprite)
				{
					_icon.sprite = sprite;
				};
			}
		}

		/// <summary>
		/// Maps a project type to its hover color; any other type gets default(Color), which is
		/// transparent black.
		/// </summary>
		private Color GetButtonHoverColor(EResearchProjectType type)
		{
			switch (type)
			{
				case EResearchProjectType.Academic:
					return _colorAcademicHover;
				case EResearchProjectType.Commercial:
					return _colorCommercialHover;
				default:
					return default(Color);
			}
		}

		/// <summary>
		/// Maps a project type to its idle color, falling back to transparent black in the same way
		/// as GetButtonHoverColor.
		/// </summary>
		private Color GetButtonIdleColor(EResearchProjectType type)
		{
			switch (type)
			{
				case EResearchProjectType.Academic:
					return _colorAcademicIdle;
				case EResearchProjectType.Commercial:
					return _colorCommercialIdle;
				default:
					return default(Color);
			}
		}

		private void SetTextColor(Color color)
		{
			ColorBlock tmpColors = _textNameProgress.transform.GetComponent<Selectable>().colors;
			tmpColors.normalColor = color;
		}

		[SerializeField] private Transform _rootDefault;
		[SerializeField] private Transform _rootNewProject;
		[SerializeField] private Image _fillNewProject;
		[SerializeField] private UIButton _button;
		[SerializeField] private Image _icon;

		[SerializeField] private Transform _rootInProgress;
		[SerializeField] private TMP_Text _textNameProgress;
		[SerializeField] private WidgetBar _barInProgress;
		[SerializeField] private TMP_Text _textProgress;

		[SerializeField] private Transform _rootNotStarted;
		[SerializeField] private TMP_Text _textNameNotStarted;

		[SerializeField] private Transform _rootIconActive;

		[SerializeField] private Color _colorButtonTextNormal;
		[SerializeField] private Color _colorButtonTextSelected;
		[SerializeField] private Color _colorButtonTextLocked;

		[SerializeField] private Color _colorAcademicIdle;
		[SerializeField] private Color _colorAcademicHover;
		[SerializeField] private Color _colorCommercialIdle;
		[SerializeField] private Color _colorCommercialHover;

		[SerializeField] private PingComponent _ping;

		/// <summary>
		/// Project bound by the last Refresh, which Update reads every frame.
		/// </summary>
		private ResearchProject _project;
		private ResearchProjectDefinition _definition;
		private SpriteAsyncOperationHandle _iconOperationHandle;
	}
}
