/*
 * Drives a student overview panel with five tabs: summary totals, a status tab that sorts every
 * current student into distribution buckets for one chosen stat, a clubs list, and two
 * relationship views. UpdateInput runs the shared refresh. It clears the seven bucket counts,
 * recounts them while the status tab is showing, and pushes them to the bars through an
 * OverviewBarAnimator. It then refreshes the relationship widgets and moves focus. Tab handlers
 * fire Animator triggers, record _currentState and set _refocusSelection, so the next UpdateInput
 * jumps focus to that tab's initial target. Setup must run before UpdateInput, because it wires
 * the button events and fills _statusValues, which SetupDistributionBars writes into. Club rows
 * are built into _clubData and served to a ScrollViewContent through the
 * IScrollViewContentDataProvider methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
	public partial class OverviewStudentMenu : OverviewSubMenu, IScrollViewContentDataProvider
	{
		/// <summary>
		/// Declaration order matters here: the OnSelect handlers compare states with "&lt;", so
		/// reordering these members changes which branch runs.
		/// </summary>
		private enum EState
		{
			Summary,
			Status,
			Clubs,
			RelationshipTypes,
			RelationshipAmounts
		}

		/// <summary>
		/// None means no stat button has been pressed yet; UpdateInput then counts happiness
		/// instead. RoomPrestige has no button in _statusTypeToButton and no level of its own in
		/// GetStatusBucket, so it falls through to happiness there.
		/// </summary>
		private enum EStudentStatusType
		{
			None,
			Happiness,
			Energy,
			Hunger,
			Thirst,
			Toilet,
			Hygiene,
			Fun,
			Health,
			Attractiveness,
			Temperature,
			Prestige,
			Value,
			Accommodation,
			Personal,
			Clubs,
			Relationships,
			RoomPrestige
		}

		/// <summary>
		/// Receives the ParamEntry and ParamTo* triggers; the tab transitions themselves live in
		/// its controller, not in this class.
		/// </summary>
		[SerializeField] private Animator _animator;

		[SerializeField] private UIButton _summaryButton;
		[SerializeField] private UIButton _statusButton;
		[SerializeField] private UIButton _clubsButton;
		[SerializeField] private UIButton _relationshipsButton;

		[SerializeField] private TMP_Text _totalStudents;
		[SerializeField] private TMP_Text _totalGraduates;
		[SerializeField] private TMP_Text _totalFails;
		[SerializeField] private TMP_Text _totalDropouts;

		[SerializeField] private WidgetBar _studentHappiness;
		[SerializeField] private Image _iconStudentHappiness;

		[SerializeField] private WidgetBar _studentEnergy;
		[SerializeField] private WidgetBar _studentHunger;
		[SerializeField] private WidgetBar _studentThirst;
		[SerializeField] private WidgetBar _studentToilet;
		/// <summary>
		/// Keeps values saved in scenes or prefabs under the old field name when they are loaded
		/// into _studentHygiene.
		/// </summary>
		[FormerlySerializedAs("_studentCleanliness")]
		[SerializeField] private WidgetBar _studentHygiene;
		[SerializeField] private WidgetBar _studentSocial;
		[SerializeField] private WidgetBar _studentHealth;
		[SerializeField] private WidgetBar _studentAttractiveness;
		[SerializeField] private WidgetBar _studentTemperature;
		[SerializeField] private WidgetBar _studentPrestige;
		[SerializeField] private WidgetBar _studentValue;
		[SerializeField] private WidgetBar _studentAccommodation;
		[SerializeField] private WidgetBar _studentPersonalGoals;
		[SerializeField] private WidgetBar _studentClubs;
		[SerializeField] private WidgetBar _studentRelationships;

		[SerializeField] private TMP_Text _dropOutWarnings;
		[SerializeField] private TMP_Text _medicalIssues;
		[SerializeField] private TMP_Text _pastoralIssues;
		
		[SerializeField] private TMP_Text _graphTitleText;
		/// <summary>
		/// Duration handed to every OverviewBarAnimator built in SetupDistributionBars.
		/// </summary>
		[SerializeField] private float _distributionBarFillAnimationTimeSeconds;
		/// <summary>
		/// One bar per distribution bucket. When its count differs from the seven entries of
		/// _statusDistributionBarCounts, SetupDistributionBars takes its random-fill branch instead
		/// of the counted one.
		/// </summary>
		[SerializeField] private List<OverviewBar> _distributionBars;
		
		[SerializeField] private UIButton _happinessStatsButton;
		[SerializeField] private UIButton _energyStatsButton;
		[SerializeField] private UIButton _hungerButton;
		[SerializeField] private UIButton _thirstStatsButton;
		[SerializeField] private UIButton _toiletStatsButton;
		[SerializeField] private UIButton _hygieneStatsButton;
		[SerializeField] private UIButton _socialStatsButton;
		[SerializeField] private UIButton _healthStatsButton;
		[SerializeField] private UIButton _attractivenessStatsButton;
		[SerializeField] private UIButton _temperatureStatsButton;
		[SerializeField] private UIButton _prestigeStatsButton;
		[SerializeField] private UIButton _valueStatsButton;
		[SerializeField] private UIButton _accommodationStatsButton;
		[SerializeField] private UIButton _personalStatsButton;
		[SerializeField] private UIButton _clubsStatsButton;
		[SerializeField] private UIButton _relationshipsStatsButton;

		[SerializeField] private OverviewStudentClub _clubDataPrefab;
		[SerializeField] private ScrollViewContent _clubScrollViewContent;
		[SerializeField] private OverviewMenu_ClubsInspector _clubInspector;
		
		[SerializeField] private UIButton _relationshipTypesButton;
		[SerializeField] private UIButton _relationshipAmountsButton;

		[SerializeField] private OverviewBar _friendsBar;
		[SerializeField] private OverviewBar _goodFriendsBar;
		[SerializeField] private OverviewBar _bestFriendsBar;
		[SerializeField] private OverviewBar _bffsBar;
		[SerializeField] private OverviewBar _companionBar;
		[SerializeField] private OverviewBar _datingBar;
		[SerializeField] private OverviewBar _partnersBar;
		[SerializeField] private OverviewBar _soulmatesBar;

		[SerializeField] private TMP_Text _noRelationshipsCount;
		[SerializeField] private Color _noRelationshipsColour;
		[SerializeField] private TMP_Text _oneRelationshipsCount;
		[SerializeField] private Color _oneRelationshipsColour;
		[SerializeField] private TMP_Text _twoRelationshipsCount;
		[SerializeField] private Color _twoRelationshipsColour;
		[SerializeField] private TMP_Text _threeRelationshipsCount;
		[SerializeField] private Color _threeRelationshipsColour;
		[SerializeField] private TMP_Text _fourRelationshipsCount;
		[SerializeField] private Color _fourRelationshipsColour;
		[SerializeField] private TMP_Text _fiveRelationshipsCount;
		[SerializeField] private Color _fiveRelationshipsColour;

		[SerializeField] private OverviewPieChart _relationshipsPieChart;
		
		[SerializeField] private UINavigationFocus _initialFocusSummary;
		[SerializeField] private UINavigationFocus _initialFocusStatus;
		[SerializeField] private UINavigationFocus _initialFocusRelationshipTypes;
		[SerializeField] private UINavigationFocus _initialFocusRelationshipAmounts;

		/// <summary>
		/// Trigger names are hashed once and shared by all instances, so SetTrigger avoids a string
		/// lookup on each call.
		/// </summary>
		private static readonly int ParamEntry = Animator.StringToHash("Param_Entry");
		private static readonly int ParamToSummary = Animator.StringToHash("Param_ToSummary");
		private static readonly int ParamToStatus = Animator.StringToHash("Param_ToStatus");
		private static readonly int ParamToClubs = Animator.StringToHash("Param_ToClubs");
		private static readonly int ParamToRelationshipAmounts = Animator.StringToHash("Param_ToRelationshipAmounts");
		private static readonly int ParamToRelationshipTypes = Animator.StringToHash("Param_ToRelationshipTypes");

		/// <summary>
		/// Set by Activate and by every tab handler. UpdateInput reads it to choose which tab
		/// button must be on and where focus goes.
		/// </summary>
		private EState _currentState;
		/// <summary>
		/// Written only by OnSelectStatusType. It persists across UpdateInput calls, so a chosen
		/// stat keeps being counted each refresh until another button is pressed.
		/// </summary>
		private EStudentStatusType _currentSelectedStatus;
		/// <summary>
		/// Focus captured at the start of UpdateInput. It is restored when no tab was just
		/// selected, and re-applied after the club list refreshes.
		/// </summary>
		private UINavigationFocus _lastKnownFocus;

		/// <summary>
		/// Recreated as seven zeros by ClearDistributionCounts on every UpdateInput. It stays null
		/// until the first UpdateInput, so OnSelectStatusType depends on that call having happened.
		/// </summary>
		private int[] _statusDistributionBarCounts;
		/// <summary>
		/// Starts as a copy of OverviewBar.DummyData. SetupDistributionBars overwrites entries with
		/// random values, writing indices 1 to 6 in its counted path, so the list needs at least
		/// seven entries.
		/// </summary>
		private List<float> _statusValues;
		private List<OverviewStudentClub.Data> _clubData;

		/// <summary>
		/// True after Activate or any tab handler. UpdateInput consumes it once, and
		/// OnClubItemsRefreshed also clears it.
		/// </summary>
		private bool _refocusSelection;

		/// <summary>
		/// Largest of the six relationship-amount counts, stored as a float from the integer
		/// Mathf.Max.
		/// </summary>
		private float _highestRelationshipCount;

		/// <summary>
		/// Lookup from each stat to its button, built in Awake.
		/// </summary>
		private Dictionary<EStudentStatusType, UIButton> _statusTypeToButton;
		/// <summary>
		/// Set by OnPressClub to the int club id of the last pressed row.
		/// </summary>
		private int _selectedClubDefinitionID;

		// Setup

		private void Awake()
		{
			// Maps sixteen stats to buttons. None and RoomPrestige have no entry, and Fun uses the
			// social button. This is built in Awake because the serialized button fields are
			// assigned by then.
			_statusTypeToButton = new Dictionary<EStudentStatusType, UIButton>()
			{
				{ EStudentStatusType.Happiness, _happinessStatsButton },
				{ EStudentStatusType.Energy, _energyStatsButton },
				{ EStudentStatusType.Hunger, _hungerButton },
				{ EStudentStatusType.Thirst, _thirstStatsButton },
				{ EStudentStatusType.Toilet, _toiletStatsButton },
				{ EStudentStatusType.Hygiene, _hygieneStatsButton },
				{ EStudentStatusType.Fun, _socialStatsButton },
				{ EStudentStatusType.Health, _healthStatsButton },
				{ EStudentStatusType.Attractiveness, _attractivenessStatsButton },
				{ EStudentStatusType.Temperature, _temperatureStatsButton },
				{ EStudentStatusType.Prestige, _prestigeStatsButton },
				{ EStudentStatusType.Value, _valueStatsButton },
				{ EStudentStatusType.Accommodation, _accommodationStatsButton },
				{ EStudentStatusType.Personal, _personalStatsButton },
				{ EStudentStatusType.Clubs, _clubsStatsButton },
				{ EStudentStatusType.Relationships, _relationshipsStatsButton },
			};
		}

		/// <summary>
		/// Wires the tab and stat buttons to their handlers. Each stat button routes through a
		/// one-line Select* wrapper into OnSelectStatusType.
		/// </summary>
		public override void Setup()
		{
			_summaryButton.SetSelectEvent(OnSelectSummary);
			_statusButton.SetSelectEvent(OnSelectStatus);
			_clubsButton.SetSelectEvent(OnSelectClubs);
			_relationshipAmountsButton.SetSelectEvent(OnSelectRelationshipAmounts);
			_relationshipTypesButton.SetSelectEvent(OnSelectRelationshipTypes);
			_relationshipsButton.SetSelectEvent(OnSelectRelationships);
			
			_happinessStatsButton.SetSelectEvent(SelectHappiness);
			_energyStatsButton.SetSelectEvent(SelectEnergy);
			_hungerButton.SetSelectEvent(SelectHunger);
			_thirstStatsButton.SetSelectEvent(SelectThirst);
			_toiletStatsButton.SetSelectEvent(SelectToilet);
			_hygieneStatsButton.SetSelectEvent(SelectHygiene);
			_socialStatsButton.SetSelectEvent(SelectSocial);
			_healthStatsButton.SetSelectEvent(SelectHealth);
			_attractivenessStatsButton.SetSelectEvent(SelectAttractiveness);
			_temperatureStatsButton.SetSelectEvent(SelectTemperature);
			_prestigeStatsButton.SetSelectEvent(SelectPrestige);
			_valueStatsButton.SetSelectEvent(SelectValue);
			_accommodationStatsButton.SetSelectEvent(SelectAccommodation);
			_personalStatsButton.SetSelectEvent(SelectPersonal);
			_clubsStatsButton.SetSelectEvent(SelectClubs);
			_relationshipsStatsButton.SetSelectEvent(SelectRelationships);

			// Copied into a new list, so later writes by SetupDistributionBars do not touch
			// OverviewBar.DummyData itself.
			_statusValues = new List<float>(OverviewBar.DummyData);

			// Resets the stat choice, so the status tab counts happiness again until a stat button
			// is pressed.
			_currentSelectedStatus = EStudentStatusType.None;
		}

		/// <summary>
		/// Opens on the status tab. Because _refocusSelection is set, the next UpdateInput puts
		/// focus on _initialFocusStatus rather than on the previous focus.
		/// </summary>
		public override void Activate()
		{
			_currentState = EState.Status;
			_refocusSelection = true;
			_animator.SetTrigger(ParamEntry);
		}

		public override void Deactivate()
		{
		}

		/// <summary>
		/// Refreshes the panel's data and settles focus through the ref parameter. The tab switch
		/// first overwrites currentFocus with the tab's initial target, and the closing check puts
		/// _lastKnownFocus back unless a tab was just chosen.
		/// </summary>
		public override void UpdateInput(ref UINavigationFocus currentFocus)
		{
			_lastKnownFocus = currentFocus;
			// Reports the incoming focus to CampusManager before any of it changes below.
			CampusManager.Instance.UpdateStateFocus(_lastKnownFocus);
			// Starts from zero each call, so counts from a previous refresh never accumulate here.
			ClearDistributionCounts();

			if (_currentState == EState.Status)
			{
				// This counts the stat of the last status button pressed, or happiness while none
				// has been pressed.
				StudentRegister studentRegister = StudentManagementManager.Instance.GetRegisterOfINHabitants();

				foreach (Student student in studentRegister.GetCurrentEntities())
				{
					// GetStatusBucket returns 0 to 4, so only the first five of the seven counts
					// receive students in this loop.
					_statusDistributionBarCounts[GetStatusBucket(student, _currentSelectedStatus == EStudentStatusType.None ? EStudentStatusType.Happiness : _currentSelectedStatus)]++;
				}
			}

			// Runs on every tab, not only the status tab. Outside the status tab the counts are
			// all zero at this point.
			SetupDistributionBars();

			// Relationship widgets are refreshed on every call, whatever the tab.
			SetupRelationshipData();

			// Each case turns its tab button's handler on if the button is off. That also sets
			// _refocusSelection, so the tab's initial focus below is kept.
			switch (_currentState)
			{
				case EState.Summary:
					if (!_summaryButton.isOn)
					{
						OnSelectSummary();
					}
					currentFocus = _initialFocusSummary;
					break;
				case EState.Status:
					if (!_statusButton.isOn)
					{
						OnSelectStatus();
					}
					currentFocus = _initialFocusStatus;
					break;
				case EState.Clubs:
					if (!_clubsButton.isOn)
					{
						OnSelectClubs();
					}
					// The clubs tab has no serialized initial focus. The focus component on the
					// scroll view's ScrollRect is used instead.
					currentFocus = _clubScrollViewContent.GetScrollRect().GetComponent<UINavigationFocus>();
					break;
				case EState.RelationshipTypes:
					if (!_relationshipTypesButton.isOn)
					{
						OnSelectRelationshipTypes();
					}
					currentFocus = _initialFocusRelationshipTypes;
					break;
				case EState.RelationshipAmounts:
					if (!_relationshipAmountsButton.isOn)
					{
						OnSelectRelationshipAmounts();
					}
					currentFocus = _initialFocusRelationshipAmounts;
					break;
			}

			// Focus moves to the tab's initial target only when a tab was just selected.
			if (!_refocusSelection)
			{
				currentFocus = _lastKnownFocus;
			}
			_refocusSelection = false;
		}

		/// <summary>
		/// Fires the summary trigger on either branch, then fills the four totals by appending a
		/// number to each localized label.
		/// </summary>
		public void OnSelectSummary()
		{
			if (_currentState < EState.Summary)
			{
				_animator.SetTrigger(ParamToSummary);
				_currentState = EState.Summary;
			}
			else
			{
				_animator.SetTrigger(ParamToSummary);
				_currentState = EState.Summary;
			}
			
			_refocusSelection = true;

			// Totals come from GetStudentRegister, not from the GetRegisterOfINHabitants register
			// the distribution counts use. Graduates, fails and dropouts are read from discharged
			// entities filtered by reason.
			StudentRegister studentRegister = StudentManagementManager.Instance.GetStudentRegister();
			_totalStudents.text = AGLocalizationManager.Instance.GetText("Total_Students") + studentRegister.GetCurrentEntities().Count.ToString();
			_totalGraduates.text = AGLocalizationManager.Instance.GetText("Total_Graduates") + studentRegister.GetDischargedEntities(EStudentDischargeReason.Graduated).Count;
			_totalFails.text = AGLocalizationManager.Instance.GetText("Total_Fails") + studentRegister.GetDischargedEntities(EStudentDischargeReason.Failed).Count;
			_totalDropouts.text = AGLocalizationManager.Instance.GetText("Total_Dropouts") + studentRegister.GetDischargedEntities(EStudentDischargeReason.Dropped_Out).Count;
		}

		/// <summary>
		/// Only switches the tab. The bucket counts are rebuilt by the next UpdateInput, which sees
		/// EState.Status.
		/// </summary>
		public void OnSelectStatus()
		{
			if (_currentState < EState.Status)
			{
				_animator.SetTrigger(ParamToStatus);
				_currentState = EState.Status;
			}
			else
			{
				_animator.SetTrigger(ParamToStatus);
				_currentState = EState.Status;
			}
			
			_refocusSelection = true;
		}

		/// <summary>
		/// Switches to the clubs tab. It does not rebuild _clubData; the rows shown are whatever
		/// RefreshClubData last produced.
		/// </summary>
		public void OnSelectClubs()
		{
			if (_currentState < EState.Clubs)
			{
				_animator.SetTrigger(ParamToClubs);
				_currentState = EState.Clubs;
			}
			else
			{
				_animator.SetTrigger(ParamToClubs);
				_currentState = EState.Clubs;
			}

			_refocusSelection = true;
		}

		/// <summary>
		/// Switches to the amounts view without touching the type bars or count colours that
		/// SelectRelationshipTypes sets.
		/// </summary>
		public void OnSelectRelationshipAmounts()
		{
			if (_currentState < EState.RelationshipAmounts)
			{
				_animator.SetTrigger(ParamToRelationshipAmounts);
				_currentState = EState.RelationshipAmounts;
			}
			else
			{
				_animator.SetTrigger(ParamToRelationshipAmounts);
				_currentState = EState.RelationshipAmounts;
			}

			_refocusSelection = true;
		}

		/// <summary>
		/// The relationships tab lands on the types view when its button is active in the
		/// hierarchy, and on the amounts view otherwise. Unlike OnSelectRelationshipTypes, it does
		/// not call SelectRelationshipTypes.
		/// </summary>
		public void OnSelectRelationships()
		{
			if (_currentState < EState.RelationshipTypes)
			{
				if (OnTrySelectRelationshipTypes())
				{
					_animator.SetTrigger(ParamToRelationshipTypes);
					_currentState = EState.RelationshipTypes;
				}
				else
				{
					_animator.SetTrigger(ParamToRelationshipAmounts);
					_currentState = EState.RelationshipAmounts;
				}
			}
			else
			{
				if (OnTrySelectRelationshipTypes())
				{
					_animator.SetTrigger(ParamToRelationshipTypes);
					_currentState = EState.RelationshipTypes;
				}
				else
				{
					_animator.SetTrigger(ParamToRelationshipAmounts);
					_currentState = EState.RelationshipAmounts;
				}
			}

			_refocusSelection = true;
		}

		/// <summary>
		/// True when the types button is active in the hierarchy. Inactive parents make it false
		/// even if the button itself is enabled.
		/// </summary>
		private bool OnTrySelectRelationshipTypes()
		{
			return _relationshipTypesButton.gameObject.activeInHierarchy;
		}
		
		/// <summary>
		/// Switches to the types view and then applies SelectRelationshipTypes, so the count
		/// visibility and colours match the button's current visibility.
		/// </summary>
		public void OnSelectRelationshipTypes()
		{
			if (_currentState < EState.RelationshipTypes)
			{
				_animator.SetTrigger(ParamToRelationshipTypes);
				_currentState = EState.RelationshipTypes;
				SelectRelationshipTypes();
			}
			else
			{
				_animator.SetTrigger(ParamToRelationshipTypes);
				_currentState = EState.RelationshipTypes;
				SelectRelationshipTypes();
			}

			_refocusSelection = true;
		}

		private void SelectRelationshipTypes()
		{
			// The four- and five-relationship counts are shown only while the types button is
			// active in the hierarchy.
			_fourRelationshipsCount.gameObject.SetActive(_relationshipTypesButton.gameObject.activeInHierarchy);
			_fiveRelationshipsCount.gameObject.SetActive(_relationshipTypesButton.gameObject.activeInHierarchy);
			// With the types button hidden, the no-relationships count falls back to white instead
			// of its serialized colour.
			_noRelationshipsCount.color = _relationshipTypesButton.gameObject.activeInHierarchy ? _noRelationshipsColour : Color.white;
			
			RefreshRelationshipTypeBars();
		}
		
		/// <summary>
		/// Adds onto the existing _statusDistributionBarCounts without clearing it. Pressing a stat
		/// button in the same frame as UpdateInput stacks its counts on top of the counts
		/// UpdateInput made.
		/// </summary>
		private void OnSelectStatusType(EStudentStatusType status)
		{
			// Stored before counting, so later UpdateInput calls keep counting this stat.
			_currentSelectedStatus = status;
			StudentRegister studentRegister = StudentManagementManager.Instance.GetRegisterOfINHabitants();

			foreach (Student student in studentRegister.GetCurrentEntities())
			{
				// With None, every student is skipped and only SetupDistributionBars runs.
				if (status == EStudentStatusType.None) continue;

				switch (status)
				{
					case EStudentStatusType.Happiness:
						// Uses the same bucketing as GetStatusBucket: the normalised level times
						// 4.99, floored. For example, 0.5 gives 2.495, which lands in bucket 2.
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.HappinessLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Energy:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.EnergyLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Hunger:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.HungerLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Thirst:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.ThirstLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Toilet:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.ToiletLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Hygiene:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.HygieneLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Fun:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.FunLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Health:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.HealthLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Attractiveness:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.AttractivenessLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Temperature:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.TemperatureLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Prestige:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.PrestigeLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Value:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.ValueLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Accommodation:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.AccommodationLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Personal:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.PersonalGoalsLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Clubs:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.ClubsLevel) * 4.99f)]++;
						break;
					case EStudentStatusType.Relationships:
						_statusDistributionBarCounts[Mathf.FloorToInt(OverviewBar.DataNormalise(student.RelationshipsLevel) * 4.99f)]++;
						break;
				}
			}

			SetupDistributionBars();
		}

		/// <summary>
		/// Each wrapper fixes one stat so it can be passed as a parameterless select event.
		/// SelectSocial maps to Fun.
		/// </summary>
		private void SelectHappiness() => OnSelectStatusType(EStudentStatusType.Happiness);
		private void SelectEnergy() => OnSelectStatusType(EStudentStatusType.Energy);
		private void SelectHunger() => OnSelectStatusType(EStudentStatusType.Hunger);
		private void SelectThirst() => OnSelectStatusType(EStudentStatusType.Thirst);
		private void SelectToilet() => OnSelectStatusType(EStudentStatusType.Toilet);
		private void SelectHygiene() => OnSelectStatusType(EStudentStatusType.Hygiene);
		private void SelectSocial() => OnSelectStatusType(EStudentStatusType.Fun);
		private void SelectHealth() => OnSelectStatusType(EStudentStatusType.Health);
		private void SelectAttractiveness() => OnSelectStatusType(EStudentStatusType.Attractiveness);
		private void SelectTemperature() => OnSelectStatusType(EStudentStatusType.Temperature);
		private void SelectPrestige() => OnSelectStatusType(EStudentStatusType.Prestige);
		private void SelectValue() => OnSelectStatusType(EStudentStatusType.Value);
		private void SelectAccommodation() => OnSelectStatusType(EStudentStatusType.Accommodation);
		private void SelectPersonal() => OnSelectStatusType(EStudentStatusType.Personal);
		private void SelectClubs() => OnSelectStatusType(EStudentStatusType.Clubs);
		private void SelectRelationships() => OnSelectStatusType(EStudentStatusType.Relationships);

		/// <summary>
		/// The distribution bucket (0 to 4) of the student's level of that stat; happiness for any
		/// other status.
		/// </summary>
		private static int GetStatusBucket(Student student, EStudentStatusType status)
		{
			// The default arm covers Happiness, None and RoomPrestige, so each status yields some
			// level.
			float level = status switch
			{
				EStudentStatusType.Energy => student.EnergyLevel,
				EStudentStatusType.Hunger => student.HungerLevel,
				EStudentStatusType.Thirst => student.ThirstLevel,
				EStudentStatusType.Toilet => student.ToiletLevel,
				EStudentStatusType.Hygiene => student.HygieneLevel,
				EStudentStatusType.Fun => student.FunLevel,
				EStudentStatusType.Health => student.HealthLevel,
				EStudentStatusType.Attractiveness => student.AttractivenessLevel,
				EStudentStatusType.Temperature => student.TemperatureLevel,
				EStudentStatusType.Prestige => student.PrestigeLevel,
				EStudentStatusType.Value => student.ValueLevel,
				EStudentStatusType.Accommodation => student.AccommodationLevel,
				EStudentStatusType.Personal => student.PersonalGoalsLevel,
				EStudentStatusType.Clubs => student.ClubsLevel,
				EStudentStatusType.Relationships => student.RelationshipsLevel,
				_ => student.HappinessLevel
			};
			// Multiplying by 4.99 rather than 5 keeps a normalised 1.0 at 4.99, which floors to
			// bucket 4, so the index never reaches 5.
			return Mathf.FloorToInt(OverviewBar.DataNormalise(level) * 4.99f);
		}

		/// <summary>
		/// Replaces the array rather than zeroing it, so an animator given the old array keeps its
		/// values.
		/// </summary>
		private void ClearDistributionCounts()
		{
			// Seven slots. Bucketing fills 0 to 4, and the random branch of SetupDistributionBars
			// can reach index 5.
			_statusDistributionBarCounts = new[] {0, 0, 0, 0, 0, 0, 0};
		}

		/// <summary>
		/// Sets each bar to its bucket count and then balances bucket 0 against the current student
		/// count. It hands the result to a new OverviewBarAnimator registered with CampusManager,
		/// which animates the bars toward the counts over _distributionBarFillAnimationTimeSeconds.
		/// </summary>
		private void SetupDistributionBars()
		{
			// Taken when the bar list and the seven counts differ in length. The bars are zeroed
			// and filled from random values instead of student counts, and the method returns
			// early.
			if (_statusDistributionBarCounts.Length != _distributionBars.Count)
			{
				for (int i = 0; i < _distributionBars.Count; i++)
				{
					if (_distributionBars[i])
					{
						_distributionBars[i].Setup(0);
					}
				}
				
				StudentRegister studentRegister = StudentManagementManager.Instance.GetRegisterOfINHabitants();

				// Bucket 0 starts with every current student. Each random value below moves one
				// student out of it.
				int[] newBarCounts = new[] { studentRegister.GetCurrentEntities().Count, 0, 0, 0, 0, 0, 0 };
				_statusValues.Clear();
				_statusValues.AddRange(OverviewBar.DummyData);
				
				// For each random value in 0 to 5, Mathf.FloorToInt gives an index from 0 to 5,
				// which stays inside the seven entries.
				for (int i = 0; i < _statusValues.Count; i++)
				{
					float value = UnityEngine.Random.Range(0.0f, 5.0f);
				
					_statusValues[i] = value;
					newBarCounts[Mathf.FloorToInt(value)]++;
					// With 10 students and three values of 1.2, 3.7 and 0.4, buckets 1 and 3 each
					// gain one. Bucket 0 ends at 10 minus 3 plus 1, which is 8.
					newBarCounts[0]--;
				}
				
				// Every bar's maximum is the current student count, so bar heights are comparable
				// across buckets.
				for (int i = 0; i < _distributionBars.Count; i++)
				{
					int barMaxCount = studentRegister.GetCurrentEntities().Count;
					_distributionBars[i].SetMax(barMaxCount);
				}
				
				OverviewBarAnimator animator = new OverviewBarAnimator();
				animator.Setup(_distributionBars, newBarCounts, _distributionBarFillAnimationTimeSeconds);
				CampusManager.Instance.AddDynamicAnimator(animator);

				return;
			}

			// Bars are set to the raw counts first. The balancing below changes only the array
			// handed to the animator.
			int currentBarCount = 0;

			for (int i = 0; i < _statusDistributionBarCounts.Length; i++)
			{
				if (_distributionBars[i])
				{
					_distributionBars[i].Setup(_statusDistributionBarCounts[i]);
				}
				currentBarCount += _statusDistributionBarCounts[i];
			}

			StudentRegister register = StudentManagementManager.Instance.GetRegisterOfINHabitants();

			// Any students not counted, for example outside the status tab where all counts are
			// zero, are added to bucket 0 so the total matches the register.
			if (currentBarCount != register.GetCurrentEntities().Count)
			{
				_statusDistributionBarCounts[0] += register.GetCurrentEntities().Count - currentBarCount;
			}
			
			// After this sum and the loop below, bucket 0 is reduced by the student count minus
			// buckets 1 and up. With 10 students and buckets 1 to 6 summing to 7, bucket 0 is set
			// to 3 above and then decremented three times to 0.
			currentBarCount = 0;
			
			// remove the first bar because we don't want to count students at 0.0f happiness
			for (int i = 1; i < _statusDistributionBarCounts.Length; i++)
			{
				currentBarCount += _statusDistributionBarCounts[i];
			}

			// If buckets 1 and up exceed the student count, this loop does not run and bucket 0
			// keeps the negative difference set above.
			for (int i = 0; i < register.GetCurrentEntities().Count - currentBarCount; i++)
			{
				_statusDistributionBarCounts[0]--;
			}
			
			for (int i = 1; i < _statusDistributionBarCounts.Length; i++)
			{
				// currentBarCount is not reset before this loop, so it ends at twice the sum of
				// buckets 1 and up.
				currentBarCount += _statusDistributionBarCounts[i];
				
				float value = UnityEngine.Random.Range(0.0f, 5.0f);
				
				// Indices 1 to 6 of _statusValues are overwritten with random values from 0 to 5.
				_statusValues[i] = value;
			}

			// As in the early branch, every bar's maximum is the current student count.
			for (int i = 0; i < _distributionBars.Count; i++)
			{
				int barMaxCount = register.GetCurrentEntities().Count;
				
				_distributionBars[i].SetMax(barMaxCount);
			}

			// The bars animate to a copy of the per-bucket counts.
			OverviewBarAnimator animator2 = new OverviewBarAnimator();
			animator2.Setup(_distributionBars, (int[])_statusDistributionBarCounts.Clone(), _distributionBarFillAnimationTimeSeconds);
			CampusManager.Instance.AddDynamicAnimator(animator2);
		}

		/// <summary>
		/// Writes the six relationship-amount counts to their texts and the pie chart, and records
		/// the highest in _highestRelationshipCount. It also refreshes the type bars. Each count is
		/// set to zero here and not changed before it is written.
		/// </summary>
		public void SetupRelationshipData()
		{
			int amountOfNoRelationships = 0;
			int amountOfOneRelationships = 0;
			int amountOfTwoRelationships = 0;
			int amountOfThreeRelationships = 0;
			int amountOfFourRelationships = 0;
			int amountOfFiveRelationships = 0;

			_noRelationshipsCount.SetText(amountOfNoRelationships.ToString());
			_oneRelationshipsCount.SetText(amountOfOneRelationships.ToString());
			_twoRelationshipsCount.SetText(amountOfTwoRelationships.ToString());
			_threeRelationshipsCount.SetText(amountOfThreeRelationships.ToString());
			_fourRelationshipsCount.SetText(amountOfFourRelationships.ToString());
			_fiveRelationshipsCount.SetText(amountOfFiveRelationships.ToString());

			_highestRelationshipCount = Mathf.Max(
				amountOfNoRelationships,
				amountOfOneRelationships,
				amountOfTwoRelationships,
				amountOfThreeRelationships,
				amountOfFourRelationships,
				amountOfFiveRelationships
			);

			// Called on every refresh, so the type bars follow the types button's visibility even
			// when that tab is not open.
			RefreshRelationshipTypeBars();

			_relationshipsPieChart.Setup(
				amountOfNoRelationships,
				amountOfOneRelationships,
				amountOfTwoRelationships,
				amountOfThreeRelationships,
				amountOfFourRelationships,
				amountOfFiveRelationships
			);
		}

		/// <summary>
		/// Sets the eight relationship-type bars to fixed counts. The only difference between the
		/// two branches is the friends bar, which is 1 while the types button is active in the
		/// hierarchy and 2 otherwise.
		/// </summary>
		public void RefreshRelationshipTypeBars()
		{
			if (_relationshipTypesButton.gameObject.activeInHierarchy)
			{
				_friendsBar.Setup(1);
				_goodFriendsBar.Setup(4);
				_bestFriendsBar.Setup(1);
				_bffsBar.Setup(0);
				_companionBar.Setup(1);
				_datingBar.Setup(0);
				_partnersBar.Setup(0);
				_soulmatesBar.Setup(3);
			}
			else
			{
				_friendsBar.Setup(2);
				_goodFriendsBar.Setup(4);
				_bestFriendsBar.Setup(1);
				_bffsBar.Setup(0);
				_companionBar.Setup(1);
				_datingBar.Setup(0);
				_partnersBar.Setup(0);
				_soulmatesBar.Setup(3);
			}
		}

		/// <summary>
		/// Callback passed to ScrollViewContent.RefreshItems. It clears any pending tab refocus and
		/// re-reports the last known focus to CampusManager once the rows are rebuilt.
		/// </summary>
		private void OnClubItemsRefreshed()
		{
			if (_refocusSelection)
			{
				_refocusSelection = false;
			}
			
			CampusManager.Instance.UpdateStateFocus(_lastKnownFocus);
		}

		/// <summary>
		/// Rebuilds _clubData with one row per club id from the member data manager. It finds the
		/// club's chair and vice among non-player students whose club role's guild matches, joins
		/// member names, sorts rows by club id and then asks the scroll view to rebuild.
		/// </summary>
		private void RefreshClubData()
		{
			// The list is created on first use and reused afterward, so GetItemDataCount needs
			// this method to have run once.
			if (_clubData == null)
			{
				_clubData = new List<OverviewStudentClub.Data>();
			}
			else
			{
				_clubData.Clear();
			}
			
			ClubDefinitionID[] clubDefinitionIDs = ClubDataManager.Instance.ClubMemberDataManager.GetAllClubDefinitionIDs();

			foreach (ClubDefinitionID clubDefinitionID in clubDefinitionIDs)
			{
				var definition = ClubDataManager.Instance.GetClubDefinitionByID(clubDefinitionID);
				ClubData clubData = new ClubData(definition);
				
				OverviewStudentClub.Data clubMenuData = new OverviewStudentClub.Data();
				clubMenuData.name = AGLocalizationManager.Instance.GetClubDefinitionNameByID(clubData.GetClubID());
				
				StudentRegister studentRegister = StudentManagementManager.Instance.GetStudentRegister();
				StudentDefinitionID[] allStudentIDs = studentRegister.GetAllEntityDefinitionIDs();

				List<StudentDefinitionID> studentsInClub = new List<StudentDefinitionID>();

				// Players are excluded, as are students whose role is not a club role or whose
				// guild is a different club definition.
				foreach (StudentDefinitionID studentID in allStudentIDs)
				{
					Student student = studentRegister.GetActiveEntityByID(studentID);
					StudentRoleData roleData = student.GetRoleData();

					if (studentID == StudentDefinitionID.Player) continue;
					if (!StudentRoleManager.Instance.IsClubRole(roleData.RoleDefinitionID)) continue;
					if (clubData.GetClubDefinition() != roleData.Guild) continue;

					studentsInClub.Add(studentID);
				}

				StudentDefinitionID chair = StudentDefinitionID.NullID;
				StudentDefinitionID vice = StudentDefinitionID.NullID;

				foreach (StudentDefinitionID studentID in studentsInClub)
				{
					Student student = studentRegister.GetActiveEntityByID(studentID);
					StudentRoleData roleData = student.GetRoleData();

					// If several students hold the chair or vice role in the same club, the last
					// one found in the register order wins.
					if (roleData.RoleDefinitionID == StudentRoleDefinitionID.ClubChair) chair = studentID;
					if (roleData.RoleDefinitionID == StudentRoleDefinitionID.ClubVice) vice = studentID;
				}

				clubMenuData.firstRole = StudentDefinitionID.NullID;
				clubMenuData.firstRoleName = "";
				
				clubMenuData.secondRole = StudentDefinitionID.NullID;
				clubMenuData.secondRoleName = "";
				
				// Names are appended with a trailing ", ", so a non-empty list ends with a comma
				// and a space. The player is skipped.
				clubMenuData.members = "";

				if (StudentDefinitionID.NullID != chair)
				{
					clubMenuData.firstRole = chair;
					clubMenuData.firstRoleName = AGLocalizationManager.Instance.GetNameByDefinitionID(chair);
				}

				if (StudentDefinitionID.NullID != vice)
				{
					clubMenuData.secondRole = vice;
					clubMenuData.secondRoleName = AGLocalizationManager.Instance.GetNameByDefinitionID(vice);
				}

				ClubMemberData.ClubMember[] members = clubData.GetClubMembers();

				foreach (var member in members)
				{
					if (member.memberStudentID == StudentDefinitionID.Player) continue;

					clubMenuData.members += AGLocalizationManager.Instance.GetNameByDefinitionID(member.memberStudentID) + ", ";
				}

				clubMenuData.clubDescription = AGLocalizationManager.Instance.GetClubDescriptionByID(clubData.GetClubID());
				
				clubMenuData.onPress = OnPressClub;
				clubMenuData.clubDefinitionID = clubData.GetClubID();
				clubMenuData.clubIcon = ClubDataManager.Instance.GetClubDefinitionByID(clubData.GetClubID()).GetIconSprite();
				
				_clubData.Add(clubMenuData);
			}

			// Ordering by club definition id keeps row order stable whatever order
			// GetAllClubDefinitionIDs returns.
			_clubData.Sort(delegate(OverviewStudentClub.Data data, OverviewStudentClub.Data data1)
			{
				return data.clubDefinitionID.CompareTo(data1.clubDefinitionID);
			});
			
			// Rebuilds rows from index 0. The scroll view reads them back through GetItemDataCount
			// and GetItemData.
			_clubScrollViewContent.RefreshItems(0, OnClubItemsRefreshed);
		}

		/// <summary>
		/// Handles a club row press by rebuilding that one club's name, chair, vice and member
		/// names the same way RefreshClubData does. It passes them with the list of matching role
		/// holders to the clubs inspector.
		/// </summary>
		private void OnPressClub(int clubDefinitionID)
		{
			_selectedClubDefinitionID = clubDefinitionID;
			
			// The row's int id is cast back to ClubDefinitionID to look up the definition.
			ClubData clubData = new ClubData(ClubDataManager.Instance.GetClubDefinitionByID((ClubDefinitionID)clubDefinitionID));
				
			OverviewStudentClub.Data clubMenuData = new OverviewStudentClub.Data();
			clubMenuData.name = AGLocalizationManager.Instance.GetClubDefinitionNameByID(clubData.GetClubID());

			StudentRegister studentRegister = StudentManagementManager.Instance.GetStudentRegister();
			StudentDefinitionID[] allStudentIDs = studentRegister.GetAllEntityDefinitionIDs();

			List<StudentDefinitionID> studentsInClub = new List<StudentDefinitionID>();

			foreach (StudentDefinitionID studentID in allStudentIDs)
			{
				Student student = studentRegister.GetActiveEntityByID(studentID);
				StudentRoleData roleData = student.GetRoleData();

				if (studentID == StudentDefinitionID.Player) continue;
				if (!StudentRoleManager.Instance.IsClubRole(roleData.RoleDefinitionID)) continue;
				if (clubData.GetClubDefinition() != roleData.Guild) continue;

				studentsInClub.Add(studentID);
			}
			
			StudentDefinitionID chair = StudentDefinitionID.NullID;
			StudentDefinitionID vice = StudentDefinitionID.NullID;

			foreach (StudentDefinitionID studentID in studentsInClub)
			{
				Student student = studentRegister.GetActiveEntityByID(studentID);
				StudentRoleData roleData = student.GetRoleData();

				if (roleData.RoleDefinitionID == StudentRoleDefinitionID.ClubChair) chair = studentID;
				if (roleData.RoleDefinitionID == StudentRoleDefinitionID.ClubVice) vice = studentID;
			}

			clubMenuData.firstRole = StudentDefinitionID.NullID;
			clubMenuData.firstRoleName = "";
				
			clubMenuData.secondRole = StudentDefinitionID.NullID;
			clubMenuData.secondRoleName = "";
				
			clubMenuData.members = "";

			if (StudentDefinitionID.NullID != chair)
			{
				clubMenuData.firstRole = chair;
				clubMenuData.firstRoleName = AGLocalizationManager.Instance.GetNameByDefinitionID(chair);
			}

			if (StudentDefinitionID.NullID != vice)
			{
				clubMenuData.secondRole = vice;
				clubMenuData.secondRoleName = AGLocalizationManager.Instance.GetNameByDefinitionID(vice);
			}

			ClubMemberData.ClubMember[] members = clubData.GetClubMembers();

			foreach (var member in members)
			{
				if (member.memberStudentID == StudentDefinitionID.Player) continue;

				clubMenuData.members += AGLocalizationManager.Instance.GetNameByDefinitionID(member.memberStudentID) + ", ";
			}

			// Only name, roles and members are filled for the inspector. Description, icon,
			// onPress and clubDefinitionID are left at their defaults on this data.
			_clubInspector.Setup(clubMenuData, studentsInClub);
		}
		
		/// <summary>
		/// Row count for the scroll view. It requires _clubData to exist, which RefreshClubData
		/// ensures.
		/// </summary>
		public int GetItemDataCount()
		{
			return _clubData.Count;
		}

		/// <summary>
		/// Every row uses the same club prefab.
		/// </summary>
		public ScrollViewItem GetItemPrefab()
		{
			return _clubDataPrefab;
		}
		
		/// <summary>
		/// Index follows the club-id sorted order set in RefreshClubData.
		/// </summary>
		public ScrollViewItem.IData GetItemData(int index)
		{
			return _clubData[index];
		}

		/// <summary>
		/// No per-row setup is needed when the scroll view creates an item.
		/// </summary>
		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{}
	}
}
