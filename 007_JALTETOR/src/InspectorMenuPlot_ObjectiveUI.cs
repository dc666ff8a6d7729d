/*
 * Fills a plot objective panel. Setup takes the largest reward slot count among the city
 * categories whose flags match the plot's category, and fetches the plot objective's reward table
 * for that count. It then formats the goal text with the table's XP and GLU and wires the start
 * button to the OnStart action. Setup logs an error and returns for a null plot. The goal key is
 * cached on the first call, so later calls format from the key rather than from already-formatted
 * text.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public class InspectorMenuPlot_ObjectiveUI : MonoBehaviour
	{
		[SerializeField] TMP_Text _textGoal                 = null;
		[SerializeField] UIButton _buttonStart              = null;
		[SerializeField] ObjectiveTaskProgressBar _progressBar = null;

		public Action OnStart               = null;

		// The goal text's localisation key as the prefab sets it, kept before Setup first formats
		// the text.
		string _goalKey                     = null;

		void Awake()
		{
		}

		public void Setup( FloorAreaPlotInstance plot, bool builtUp )
		{
			if ( null == plot )
			{
				BELLENO.Core.Logging.Log.Error( $"Setup attempted with invalid data." );
				return;
			}

			if ( _progressBar != null )
			{
				_progressBar.IsBuiltUp = builtUp;
			}

			CategoryDefinition category = plot.PlotZone.Category;
			int numPlotObjectivesMax = 0;

			// Categories without a reward table are skipped. For example, matching tables with 3
			// and 5 slots give 5, and no match leaves 0.
			for ( int i = 0; i < Director.Instance.CityOverviewDefinition.CategoryDefinitionsCount; i++ )
			{
				if ( !( category.HasFlag( Director.Instance.CityOverviewDefinition.GetCategoryDefinition( i ).Flag ) )
						|| ( null == Director.Instance.CityOverviewDefinition.GetCategoryDefinition( i ).TaskRewardTableDefinition ) )
					continue;

				numPlotObjectivesMax = Mathf.Max( numPlotObjectivesMax, Director.Instance.CityOverviewDefinition.GetCategoryDefinition( i ).TaskRewardTableDefinition.Slots.Length );
			}

			TaskRewardTableDefinition rewardTable = Director.Instance.ActiveLevel.Objectives.Get( TaskDefinition.GetId( Director.Instance.CityOverviewDefinition, ObjectiveDefinition.ParseSerialKey( plot.SerialKey ) ) ).RewardTableFromSlotMax( numPlotObjectivesMax );

			// The count of valid objectives is subtracted from the table's slot count; the second
			// text pass runs only while objectives remain.
			int objectivesCount = plot.Objectives.ValidCount( true, !builtUp );
			int objectivesCountMax = rewardTable.Slots.Length;

			if ( null == _goalKey )
			{
				_goalKey = _textGoal.text;
			}

			_textGoal.text = string.Format( LocalisationManager.instance.GetLocalisedString( _goalKey ), GameUtils.InsertDigitSeparators( rewardTable.XP ), GameUtils.InsertDigitSeparators( rewardTable.GLU ) );

			if ( objectivesCountMax - objectivesCount > 0 )
			{
				TxtUtils.ReplaceArgumentsMarkers( _textGoal, objectivesCountMax - objectivesCount > 0 ? LocalisationManager.instance.GetLocalisedString( _textGoal.text ) : "-" );
			}

			ObjectiveDefinition delegateDefinition = plot.Definition;

			if ( _progressBar != null )
			{
				_progressBar.Set( delegateDefinition );
			}

			if ( _buttonStart != null )
			{
				_buttonStart.OnClick.RemoveAllListeners();
				// The lambda reads OnStart at click time, so an action assigned after Setup still
				// runs. Clearing listeners first keeps a single handler across calls.
				_buttonStart.OnClick.AddListener( () => OnStart?.Invoke() );

				_buttonStart.SetText( LocalisationManager.instance.GetLocalisedString( "Objectives_ViewObjectives" ) );

				SetButtonStatus( _buttonStart, true, false );
			}
		}

		void Set( ObjectiveDefinition objectiveDefinition )
		{
			// The goal text is taken from the first target's description, otherwise from the
			// source's description; it is left unchanged when neither exists.
			if ( objectiveDefinition )
			{
				if ( _textGoal )
				{
					if ( objectiveDefinition.Targets.Count > 0 )
					{
						_textGoal.text = objectiveDefinition.Targets[0].Description;
					}

					else if ( objectiveDefinition.HasSource() )
					{
						_textGoal.text = objectiveDefinition.Source.GetDescription();
					}
				}
			}
		}

		void SetButtonStatus( UIButton button, bool bEnabled, bool bSelected )
		{
			if ( button == null )
			{
				BELLENO.Core.Logging.Log.Warning( $"Object '{name} is missing a UIButton reference.'" );
				return;
			}

			// A selected button is selected and given a pointer enter, and the method returns
			// without changing its lock state.
			if ( bSelected )
			{
				button.Select();
				button.OnPointerEnter( null );
				return;
			}

			button.SetLocked( !bEnabled );
		}

		public UINavigationFocus GetFocus()
		{
			return null;
		}
	}
}
