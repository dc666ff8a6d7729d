/*
 * Holds one shared set of UI settings. It stores colours for in-world messages, general UI states,
 * timetables, event-booking timelines and course difficulty, along with localised difficulty
 * labels and a reference for each kind of widget. It also keeps inbox-message styles, tray-icon
 * sprites and list filters, each in its own named field. The getter methods take a key (staff
 * type, assessment score, timetable level, course difficulty, inbox message type or effect type)
 * and return one colour, string, tint, style, sprite or filter. Every field is public and belongs
 * to its instance, except the private static _colorCodes array, which all UIConfig instances
 * share.
 */
using System.Runtime.CompilerServices;
using GalmeVo;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR.UI
{
	[Token(Token = "0x2001DE1")]
	public partial class UIConfig : ScriptableObjectWithID
	{
		/// <summary>
		/// Takes a StaffType and returns a StaffCardTint. That is a reference type, so the result
		/// can be null, and callers that read its members must check for null first. The tints
		/// themselves are kept in the StaffCardTints array further down.
		/// </summary>
		[Token(Token = "0x6009577")]
		[Address(RVA = "0x1319B90", Offset = "0x1318590", VA = "0x181319B90")]
		public StaffCardTint GetStaffCardTint(StaffType staffType)
		{
			return null;
		}

		/// <summary>
		/// Takes a raw float score, with no range enforced by the signature, and returns a Color.
		/// Color is a Unity struct, so the caller gets its own copy and changing it alters nothing
		/// stored here. default(Color) is (0,0,0,0): black with zero alpha, so it is fully
		/// transparent when drawn.
		/// </summary>
		[Token(Token = "0x6009578")]
		[Address(RVA = "0x1319DB0", Offset = "0x13187B0", VA = "0x181319DB0")]
		public Color GetStudentAssessmentScoreColor(float score)
		{
			return default(Color);
		}

		/// <summary>
		/// Takes a timetable level as a plain int, so negative values or values past the end of
		/// TimetableErrorColors can reach it. Any code that uses the same level to index the array
		/// directly must keep it within 0 to Length-1 first.
		/// </summary>
		[Token(Token = "0x6009579")]
		[Address(RVA = "0x1319EB0", Offset = "0x13188B0", VA = "0x181319EB0")]
		public Color GetTimetableErrorColor(int level)
		{
			return default(Color);
		}

		/// <summary>
		/// Same int-level pattern as the error colour, but paired by name with
		/// TimetableClassColors. That array's length is set independently, so a level that is valid
		/// for errors need not be valid here.
		/// </summary>
		[Token(Token = "0x600957A")]
		[Address(RVA = "0x1319F10", Offset = "0x1318910", VA = "0x181319F10")]
		public Color GetTimetableClassColor(int level)
		{
			return default(Color);
		}

		/// <summary>
		/// Same int-level pattern again, this time for TimetableEventColors, a third array whose
		/// length is independent of the other two.
		/// </summary>
		[Token(Token = "0x600957B")]
		[Address(RVA = "0x1319F70", Offset = "0x1318970", VA = "0x181319F70")]
		public Color GetTimetableEventColor(int level)
		{
			return default(Color);
		}

		/// <summary>
		/// Takes a CourseDefinition.CourseDifficulty and returns a Color struct by value. The
		/// colour fields named for difficulty are EasyDifficultyColor, MediumDifficultyColor,
		/// HardDifficultyColor, VeryHardDifficultyColor and UndefinedDifficultyColor.
		/// </summary>
		[Token(Token = "0x600957C")]
		[Address(RVA = "0x1319FD0", Offset = "0x13189D0", VA = "0x181319FD0")]
		public Color GetDifficultyColor(CourseDefinition.CourseDifficulty difficulty)
		{
			return default(Color);
		}

		/// <summary>
		/// Returns a plain string, which may be null, rather than a LocalisedString. The difficulty
		/// labels stored below are LocalisedString fields, a separate type from this return value.
		/// </summary>
		[Token(Token = "0x600957D")]
		[Address(RVA = "0x131A030", Offset = "0x1318A30", VA = "0x18131A030")]
		public string GetDifficultyString(CourseDefinition.CourseDifficulty difficulty)
		{
			return null;
		}

		/// <summary>
		/// Takes an EInboxMessageType and returns an ItemsListFilter reference, which can be null.
		/// The filter fields below use underscore-style names that do not always match the style or
		/// icon names for a similar message.
		/// </summary>
		[Token(Token = "0x600957E")]
		[Address(RVA = "0x131A090", Offset = "0x1318A90", VA = "0x18131A090")]
		public ItemsListFilter GetInboxMessageFilter(EInboxMessageType type)
		{
			return null;
		}

		/// <summary>
		/// Takes an EInboxMessageType and returns an InboxMessageStyle reference, which can be
		/// null. The styles live in the InboxStyle fields, including InboxStyleGeneric, which has
		/// no counterpart among the filter or icon fields.
		/// </summary>
		[Token(Token = "0x600957F")]
		[Address(RVA = "0x131A1F0", Offset = "0x1318BF0", VA = "0x18131A1F0")]
		public InboxMessageStyle GetInboxMessageStyle(EInboxMessageType type)
		{
			return null;
		}

		/// <summary>
		/// Takes an EInboxMessageType and returns a Sprite reference, which can be null, so a
		/// caller assigning it to an image must handle a missing icon.
		/// </summary>
		[Token(Token = "0x6009580")]
		[Address(RVA = "0x131A330", Offset = "0x1318D30", VA = "0x18131A330")]
		public Sprite GetInboxMessageTrayIcon(EInboxMessageType type)
		{
			return null;
		}

		/// <summary>
		/// Takes an ETypeOfEffect and returns a string, which may be null; code that builds markup
		/// from it must handle that case.
		/// </summary>
		[Token(Token = "0x6009581")]
		[Address(RVA = "0x131A480", Offset = "0x1318E80", VA = "0x18131A480")]
		public string GetEffectColorCode(ETypeOfEffect effectType)
		{
			return null;
		}

		/// <summary>
		/// Three background colours for in-world messages, split by tone: neutral, positive and
		/// negative. Each is a Color struct, so reading one copies it and writing the field
		/// replaces the value for every user of this instance.
		/// </summary>
		[Token(Token = "0x40090DF")]
		[FieldOffset(Offset = "0x20")]
		public Color InWorldMessageBackgroundColorNeutral;

		[Token(Token = "0x40090E0")]
		[FieldOffset(Offset = "0x30")]
		public Color InWorldMessageBackgroundColorPositive;

		[Token(Token = "0x40090E1")]
		[FieldOffset(Offset = "0x40")]
		public Color InWorldMessageBackgroundColorNegative;

		/// <summary>
		/// A single float read alongside the StudentAssessmentScores array. Its unit is not fixed
		/// by its type, so any change must match whatever code reads it.
		/// </summary>
		[Token(Token = "0x40090E2")]
		[FieldOffset(Offset = "0x50")]
		public float StudentAssessmentScoreDelay;

		/// <summary>
		/// An array of StudentAssessmentScore entries. If it is left null or empty, any loop over
		/// it does nothing, and indexing it throws.
		/// </summary>
		[Token(Token = "0x40090E3")]
		[FieldOffset(Offset = "0x58")]
		public StudentAssessmentScore[] StudentAssessmentScores;

		/// <summary>
		/// The first of seven general UI colours. Five cover element states (Neutral, Inactive,
		/// Active, Negative, Selected) and the last two, GeneralUITextLight and GeneralUITextDark,
		/// are text colours.
		/// </summary>
		[Token(Token = "0x40090E4")]
		[FieldOffset(Offset = "0x60")]
		public Color GeneralUIColorNeutral;

		[Token(Token = "0x40090E5")]
		[FieldOffset(Offset = "0x70")]
		public Color GeneralUIColorInactive;

		[Token(Token = "0x40090E6")]
		[FieldOffset(Offset = "0x80")]
		public Color GeneralUIColorActive;

		[Token(Token = "0x40090E7")]
		[FieldOffset(Offset = "0x90")]
		public Color GeneralUIColorNegative;

		[Token(Token = "0x40090E8")]
		[FieldOffset(Offset = "0xA0")]
		public Color GeneralUIColorSelected;

		/// <summary>
		/// Light text colour, kept apart from the state colours above so text contrast can be tuned
		/// on its own.
		/// </summary>
		[Token(Token = "0x40090E9")]
		[FieldOffset(Offset = "0xB0")]
		public Color GeneralUITextLight;

		[Token(Token = "0x40090EA")]
		[FieldOffset(Offset = "0xC0")]
		public Color GeneralUITextDark;

		/// <summary>
		/// Holds the tint objects that GetStaffCardTint returns by StaffType. The array's order and
		/// length are whatever the instance was given; nothing in its declaration ties them to
		/// StaffType.
		/// </summary>
		[Token(Token = "0x40090EB")]
		[FieldOffset(Offset = "0xD0")]
		public StaffCardTint[] StaffCardTints;

		/// <summary>
		/// The three timetable arrays are separate, so each may have its own length. Reading
		/// element i requires 0 &lt;= i &lt; Length; for example, with four class colours the valid
		/// indexes are 0 to 3, and 4 throws IndexOutOfRangeException.
		/// </summary>
		[Token(Token = "0x40090EC")]
		[FieldOffset(Offset = "0xD8")]
		public Color[] TimetableClassColors;

		/// <summary>
		/// Event colours for the timetable, sized independently of the class and error arrays.
		/// </summary>
		[Token(Token = "0x40090ED")]
		[FieldOffset(Offset = "0xE0")]
		public Color[] TimetableEventColors;

		/// <summary>
		/// Error colours for the timetable, sized independently of the class and event arrays.
		/// </summary>
		[Token(Token = "0x40090EE")]
		[FieldOffset(Offset = "0xE8")]
		public Color[] TimetableErrorColors;

		/// <summary>
		/// The first of five event-booking timeline colours: existing class, existing event,
		/// arrival, challenge clash and visitor clash. Each is a single Color rather than an array,
		/// so there is one shade per kind.
		/// </summary>
		[Token(Token = "0x40090EF")]
		[FieldOffset(Offset = "0xF0")]
		public Color EventBookingTimelineExistingClassColor;

		[Token(Token = "0x40090F0")]
		[FieldOffset(Offset = "0x100")]
		public Color EventBookingTimelineExistingEventColor;

		[Token(Token = "0x40090F1")]
		[FieldOffset(Offset = "0x110")]
		public Color EventBookingTimelineArrivalColor;

		/// <summary>
		/// The two clash colours are separate fields, so challenge clashes and visitor clashes can
		/// be coloured differently.
		/// </summary>
		[Token(Token = "0x40090F2")]
		[FieldOffset(Offset = "0x120")]
		public Color EventBookingTimelineChallengeClashColor;

		[Token(Token = "0x40090F3")]
		[FieldOffset(Offset = "0x130")]
		public Color EventBookingTimelineVisitorClashColor;

		/// <summary>
		/// A single colour for the past portion of a timeline, separate from the five event-booking
		/// colours.
		/// </summary>
		[Token(Token = "0x40090F4")]
		[FieldOffset(Offset = "0x140")]
		public Color TimelinePastColor;

		/// <summary>
		/// One ObjectiveType value held by the config itself, not a colour or widget.
		/// </summary>
		[Token(Token = "0x40090F5")]
		[FieldOffset(Offset = "0x150")]
		public ObjectiveType TimetableObjectiveType;

		/// <summary>
		/// The first of five difficulty colours, Easy through VeryHard plus Undefined. Each lines
		/// up by prefix with a LocalisedString label further down, so adding a difficulty level
		/// means adding both a colour and a label to keep the pairs matched.
		/// </summary>
		[Token(Token = "0x40090F6")]
		[FieldOffset(Offset = "0x158")]
		public Color EasyDifficultyColor;

		[Token(Token = "0x40090F7")]
		[FieldOffset(Offset = "0x168")]
		public Color MediumDifficultyColor;

		[Token(Token = "0x40090F8")]
		[FieldOffset(Offset = "0x178")]
		public Color HardDifficultyColor;

		[Token(Token = "0x40090F9")]
		[FieldOffset(Offset = "0x188")]
		public Color VeryHardDifficultyColor;

		/// <summary>
		/// The colour for the Undefined difficulty, kept as a fifth entry alongside the four named
		/// levels.
		/// </summary>
		[Token(Token = "0x40090FA")]
		[FieldOffset(Offset = "0x198")]
		public Color UndefinedDifficultyColor;

		/// <summary>
		/// Five difficulty labels, one per colour above, in the same order: Easy, Medium, Hard,
		/// VeryHard, Undefined.
		/// </summary>
		[Token(Token = "0x40090FB")]
		[FieldOffset(Offset = "0x1A8")]
		public LocalisedString EasyDifficultyLocString;

		[Token(Token = "0x40090FC")]
		[FieldOffset(Offset = "0x1B8")]
		public LocalisedString MediumDifficultyLocString;

		[Token(Token = "0x40090FD")]
		[FieldOffset(Offset = "0x1C8")]
		public LocalisedString HardDifficultyLocString;

		[Token(Token = "0x40090FE")]
		[FieldOffset(Offset = "0x1D8")]
		public LocalisedString VeryHardDifficultyLocString;

		/// <summary>
		/// The label for the Undefined difficulty, matching UndefinedDifficultyColor.
		/// </summary>
		[Token(Token = "0x40090FF")]
		[FieldOffset(Offset = "0x1E8")]
		public LocalisedString UndefinedDifficultyLocString;

		/// <summary>
		/// Its type is WidgetText while its name ends in Centre. It is the first of the widget
		/// references, most of which are named exactly after their type.
		/// </summary>
		[Token(Token = "0x4009100")]
		[FieldOffset(Offset = "0x1F8")]
		public WidgetText WidgetTextCentre;

		[Token(Token = "0x4009101")]
		[FieldOffset(Offset = "0x200")]
		public WidgetTextAndStat WidgetTextAndStat;

		[Token(Token = "0x4009102")]
		[FieldOffset(Offset = "0x208")]
		public WidgetTextAndBGStat WidgetTextAndBGStat;

		[Token(Token = "0x4009103")]
		[FieldOffset(Offset = "0x210")]
		public WidgetTextAndMoney WidgetTextAndMoney;

		[Token(Token = "0x4009104")]
		[FieldOffset(Offset = "0x218")]
		public WidgetTextDescription WidgetTextDescription;

		[Token(Token = "0x4009105")]
		[FieldOffset(Offset = "0x220")]
		public WidgetTextWithIcon WidgetTextWithIcon;

		[Token(Token = "0x4009106")]
		[FieldOffset(Offset = "0x228")]
		public WidgetTextBGWithIcon WidgetTextBGWithIcon;

		[Token(Token = "0x4009107")]
		[FieldOffset(Offset = "0x230")]
		public WidgetSectionHeader WidgetSectionHeader;

		/// <summary>
		/// Shares the type WidgetQualificationWithDescriptionUI with WidgetQualification. The
		/// compiler cannot catch the two being swapped, so each must be assigned to its own field
		/// by name.
		/// </summary>
		[Token(Token = "0x4009108")]
		[FieldOffset(Offset = "0x238")]
		public WidgetQualificationWithDescriptionUI WidgetInterest;

		[Token(Token = "0x4009109")]
		[FieldOffset(Offset = "0x240")]
		public WidgetInterests WidgetInterests;

		[Token(Token = "0x400910A")]
		[FieldOffset(Offset = "0x248")]
		public WidgetQualifications WidgetQualifications;

		/// <summary>
		/// Same type as WidgetInterest. The two are told apart only by field name.
		/// </summary>
		[Token(Token = "0x400910B")]
		[FieldOffset(Offset = "0x250")]
		public WidgetQualificationWithDescriptionUI WidgetQualification;

		[Token(Token = "0x400910C")]
		[FieldOffset(Offset = "0x258")]
		public WidgetRankStars WidgetRankStars;

		[Token(Token = "0x400910D")]
		[FieldOffset(Offset = "0x260")]
		public WidgetBulletPoint WidgetBulletPoint;

		[Token(Token = "0x400910E")]
		[FieldOffset(Offset = "0x268")]
		public WidgetActivity WidgetActivity;

		[Token(Token = "0x400910F")]
		[FieldOffset(Offset = "0x270")]
		public WidgetActivityRelationship WidgetActivityRelationship;

		[Token(Token = "0x4009110")]
		[FieldOffset(Offset = "0x278")]
		public WidgetPersonalGoal WidgetPersonalGoal;

		[Token(Token = "0x4009111")]
		[FieldOffset(Offset = "0x280")]
		public WidgetTraining WidgetTraining;

		[Token(Token = "0x4009112")]
		[FieldOffset(Offset = "0x288")]
		public WidgetTrainingItem WidgetTrainingItem;

		[Token(Token = "0x4009113")]
		[FieldOffset(Offset = "0x290")]
		public WidgetMedicalCare WidgetMedicalCare;

		[Token(Token = "0x4009114")]
		[FieldOffset(Offset = "0x298")]
		public WidgetPastoralCare WidgetPastoralCare;

		[Token(Token = "0x4009115")]
		[FieldOffset(Offset = "0x2A0")]
		public WidgetAssignment WidgetAssignment;

		[Token(Token = "0x4009116")]
		[FieldOffset(Offset = "0x2A8")]
		public WidgetAssignmentMissingItems WidgetAssignmentMissingItems;

		[Token(Token = "0x4009117")]
		[FieldOffset(Offset = "0x2B0")]
		public WidgetAttributes WidgetAttributes;

		[Token(Token = "0x4009118")]
		[FieldOffset(Offset = "0x2B8")]
		public WidgetBar WidgetBar;

		[Token(Token = "0x4009119")]
		[FieldOffset(Offset = "0x2C0")]
		public WidgetBarWithIcon WidgetBarWithIcon;

		[Token(Token = "0x400911A")]
		[FieldOffset(Offset = "0x2C8")]
		public WidgetBarWithIconRate WidgetBarWithIconRate;

		[Token(Token = "0x400911B")]
		[FieldOffset(Offset = "0x2D0")]
		public WidgetTimetableEntry WidgetTimetableEntry;

		/// <summary>
		/// Declared as WidgetBarWithIcon, the same type as the WidgetBarWithIcon field, so either
		/// object can be assigned to either field without a type error.
		/// </summary>
		[Token(Token = "0x400911C")]
		[FieldOffset(Offset = "0x2D8")]
		public WidgetBarWithIcon WidgetSatisfactionBar;

		[Token(Token = "0x400911D")]
		[FieldOffset(Offset = "0x2E0")]
		public WidgetThermalComfortBar WidgetThermalComfortBar;

		[Token(Token = "0x400911E")]
		[FieldOffset(Offset = "0x2E8")]
		public WidgetSatisfactionDot WidgetSatisfactionDot;

		[Token(Token = "0x400911F")]
		[FieldOffset(Offset = "0x2F0")]
		public WidgetSatisfactionDots WidgetSatisfactionDots;

		[Token(Token = "0x4009120")]
		[FieldOffset(Offset = "0x2F8")]
		public WidgetReview WidgetReview;

		[Token(Token = "0x4009121")]
		[FieldOffset(Offset = "0x300")]
		public WidgetSalary WidgetSalary;

		[Token(Token = "0x4009122")]
		[FieldOffset(Offset = "0x308")]
		public WidgetStaffHappinessSalary WidgetStaffHappinessSalary;

		[Token(Token = "0x4009123")]
		[FieldOffset(Offset = "0x310")]
		public WidgetCourseProgress WidgetCourseProgress;

		[Token(Token = "0x4009124")]
		[FieldOffset(Offset = "0x318")]
		public WidgetHousing WidgetHousing;

		[Token(Token = "0x4009125")]
		[FieldOffset(Offset = "0x320")]
		public WidgetProgressLine WidgetProgressLine;

		[Token(Token = "0x4009126")]
		[FieldOffset(Offset = "0x328")]
		public WidgetRoomAttributes WidgetRoomAttributes;

		[Token(Token = "0x4009127")]
		[FieldOffset(Offset = "0x330")]
		public WidgetRoomPrestige WidgetRoomPrestige;

		[Token(Token = "0x4009128")]
		[FieldOffset(Offset = "0x338")]
		public WidgetMissingItem WidgetMissingItem;

		[Token(Token = "0x4009129")]
		[FieldOffset(Offset = "0x340")]
		public WidgetTrainingScheduled WidgetTrainingScheduled;

		[Token(Token = "0x400912A")]
		[FieldOffset(Offset = "0x348")]
		public WidgetRoomCapacity WidgetRoomCapacity;

		[Token(Token = "0x400912B")]
		[FieldOffset(Offset = "0x350")]
		public WidgetRoomTreatmentPower WidgetRoomTreatmentPower;

		[Token(Token = "0x400912C")]
		[FieldOffset(Offset = "0x358")]
		public WidgetRoomCapacityWarning WidgetRoomCapacityWarning;

		[Token(Token = "0x400912D")]
		[FieldOffset(Offset = "0x360")]
		public WidgetRoomQueue WidgetRoomQueue;

		[Token(Token = "0x400912E")]
		[FieldOffset(Offset = "0x368")]
		public WidgetPermissions WidgetPermissions;

		/// <summary>
		/// Same type as WidgetPermissions. The WithTitle variant is distinguished only by its field
		/// name, not by its type.
		/// </summary>
		[Token(Token = "0x400912F")]
		[FieldOffset(Offset = "0x370")]
		public WidgetPermissions WidgetPermissionsWithTitle;

		[Token(Token = "0x4009130")]
		[FieldOffset(Offset = "0x378")]
		public WidgetPermissionToggleAll WidgetPermissionToggleAll;

		[Token(Token = "0x4009131")]
		[FieldOffset(Offset = "0x380")]
		public WidgetResident WidgetResident;

		[Token(Token = "0x4009132")]
		[FieldOffset(Offset = "0x388")]
		public WidgetRelationship WidgetRelationship;

		[Token(Token = "0x4009133")]
		[FieldOffset(Offset = "0x390")]
		public WidgetRent WidgetRent;

		[Token(Token = "0x4009134")]
		[FieldOffset(Offset = "0x398")]
		public WidgetMarketing WidgetMarketing;

		[Token(Token = "0x4009135")]
		[FieldOffset(Offset = "0x3A0")]
		public WidgetResearch WidgetResearch;

		[Token(Token = "0x4009136")]
		[FieldOffset(Offset = "0x3A8")]
		public WidgetMaintenance WidgetMaintenance;

		[Token(Token = "0x4009137")]
		[FieldOffset(Offset = "0x3B0")]
		public WidgetEctoCharges WidgetEctoCharges;

		[Token(Token = "0x4009138")]
		[FieldOffset(Offset = "0x3B8")]
		public WidgetMining WidgetMining;

		[Token(Token = "0x4009139")]
		[FieldOffset(Offset = "0x3C0")]
		public WidgetFlammable WidgetFlammable;

		[Token(Token = "0x400913A")]
		[FieldOffset(Offset = "0x3C8")]
		public WidgetUpgrade WidgetUpgrade;

		[Token(Token = "0x400913B")]
		[FieldOffset(Offset = "0x3D0")]
		public WidgetProjectProgress WidgetProjectProgress;

		[Token(Token = "0x400913C")]
		[FieldOffset(Offset = "0x3D8")]
		public WidgetBuildingProgress WidgetBuildingProgress;

		[Token(Token = "0x400913D")]
		[FieldOffset(Offset = "0x3E0")]
		public WidgetTextAndSlider WidgetTextAndSlider;

		[Token(Token = "0x400913E")]
		[FieldOffset(Offset = "0x3E8")]
		public WidgetStaffInRoom WidgetStaffInRoom;

		[Token(Token = "0x400913F")]
		[FieldOffset(Offset = "0x3F0")]
		public WidgetStaffAtItem WidgetStaffAtItem;

		[Token(Token = "0x4009140")]
		[FieldOffset(Offset = "0x3F8")]
		public WidgetTeacherInRoom WidgetTeacherInRoom;

		[Token(Token = "0x4009141")]
		[FieldOffset(Offset = "0x400")]
		public WidgetHappinessSatisfaction WidgetHappinessSatisfaction;

		[Token(Token = "0x4009142")]
		[FieldOffset(Offset = "0x408")]
		public WidgetPersonality WidgetPersonality;

		[Token(Token = "0x4009143")]
		[FieldOffset(Offset = "0x410")]
		public WidgetStaffJobAssignmentEntry WidgetStaffJobAssignmentEntry;

		[Token(Token = "0x4009144")]
		[FieldOffset(Offset = "0x418")]
		public WidgetCampusEvent WidgetCampusEvent;

		[Token(Token = "0x4009145")]
		[FieldOffset(Offset = "0x420")]
		public WidgetArtefact WidgetArtefact;

		[Token(Token = "0x4009146")]
		[FieldOffset(Offset = "0x428")]
		public WidgetFeelings WidgetFeelings;

		[Token(Token = "0x4009147")]
		[FieldOffset(Offset = "0x430")]
		public WidgetAccommodationRating WidgetAccommodationRating;

		[Token(Token = "0x4009148")]
		[FieldOffset(Offset = "0x438")]
		public WidgetQueueManagement WidgetQueueManagement;

		/// <summary>
		/// The one widget field whose name carries an underscore suffix; its type has the same
		/// name.
		/// </summary>
		[Token(Token = "0x4009149")]
		[FieldOffset(Offset = "0x440")]
		public WidgetTextAndBGStat_PatientSuccess WidgetTextAndBGStat_PatientSuccess;

		[Token(Token = "0x400914A")]
		[FieldOffset(Offset = "0x448")]
		public WidgetHauntedRoom WidgetHauntedRoom;

		/// <summary>
		/// Inbox message styles, each a separate InboxMessageStyle reference. Any of them may be
		/// unassigned and so null, which callers of GetInboxMessageStyle must handle.
		/// </summary>
		[Token(Token = "0x400914B")]
		[FieldOffset(Offset = "0x450")]
		public InboxMessageStyle InboxStyleGeneric;

		[Token(Token = "0x400914C")]
		[FieldOffset(Offset = "0x458")]
		public InboxMessageStyle InboxStyleChallenge;

		[Token(Token = "0x400914D")]
		[FieldOffset(Offset = "0x460")]
		public InboxMessageStyle InboxStyleClubRequest;

		[Token(Token = "0x400914E")]
		[FieldOffset(Offset = "0x468")]
		public InboxMessageStyle InboxStyleChallengeEventResult;

		[Token(Token = "0x400914F")]
		[FieldOffset(Offset = "0x470")]
		public InboxMessageStyle InboxStylePersonalGoal;

		[Token(Token = "0x4009150")]
		[FieldOffset(Offset = "0x478")]
		public InboxMessageStyle InboxStyleRelationshipItemRequest;

		[Token(Token = "0x4009151")]
		[FieldOffset(Offset = "0x480")]
		public InboxMessageStyle InboxStyleSelfStudy;

		[Token(Token = "0x4009152")]
		[FieldOffset(Offset = "0x488")]
		public InboxMessageStyle InboxStyleTreatmentRoomRequest;

		[Token(Token = "0x4009153")]
		[FieldOffset(Offset = "0x490")]
		public InboxMessageStyle InboxStyleMonthlyStatement;

		[Token(Token = "0x4009154")]
		[FieldOffset(Offset = "0x498")]
		public InboxMessageStyle InboxStyleStaffMission;

		[Token(Token = "0x4009155")]
		[FieldOffset(Offset = "0x4A0")]
		public InboxMessageStyle InboxStyleStaffMissionResult;

		[Token(Token = "0x4009156")]
		[FieldOffset(Offset = "0x4A8")]
		public InboxMessageStyle InboxStyleChallengeDisasterIntro;

		[Token(Token = "0x4009157")]
		[FieldOffset(Offset = "0x4B0")]
		public InboxMessageStyle InboxStyleChallengeInspectionRequest;

		[Token(Token = "0x4009158")]
		[FieldOffset(Offset = "0x4B8")]
		public InboxMessageStyle InboxStyleChallengeInspectionResult;

		[Token(Token = "0x4009159")]
		[FieldOffset(Offset = "0x4C0")]
		public InboxMessageStyle InboxStyleChallengeInvadersIntro;

		[Token(Token = "0x400915A")]
		[FieldOffset(Offset = "0x4C8")]
		public InboxMessageStyle InboxStyleChallengeInvadersResult;

		[Token(Token = "0x400915B")]
		[FieldOffset(Offset = "0x4D0")]
		public InboxMessageStyle InboxStyleChallengePatientEmergencyIntro;

		[Token(Token = "0x400915C")]
		[FieldOffset(Offset = "0x4D8")]
		public InboxMessageStyle InboxStyleChallengePatientEmergencyResult;

		[Token(Token = "0x400915D")]
		[FieldOffset(Offset = "0x4E0")]
		public InboxMessageStyle InboxStyleCareerGoalComplete;

		/// <summary>
		/// Tray-icon sprites for inbox messages. Their names use an underscore prefix, unlike the
		/// style fields, so a message kind may have an icon with no exactly matching style name.
		/// </summary>
		[Token(Token = "0x400915E")]
		[FieldOffset(Offset = "0x4E8")]
		public Sprite InboxTrayIcon_ChallengeMisc;

		[Token(Token = "0x400915F")]
		[FieldOffset(Offset = "0x4F0")]
		public Sprite InboxTrayIcon_ChallengeMiscResult;

		[Token(Token = "0x4009160")]
		[FieldOffset(Offset = "0x4F8")]
		public Sprite InboxTrayIcon_StaffMission;

		[Token(Token = "0x4009161")]
		[FieldOffset(Offset = "0x500")]
		public Sprite InboxTrayIcon_StaffMissionResult;

		[Token(Token = "0x4009162")]
		[FieldOffset(Offset = "0x508")]
		public Sprite InboxTrayIcon_DropOutWarning;

		[Token(Token = "0x4009163")]
		[FieldOffset(Offset = "0x510")]
		public Sprite InboxTrayIcon_InspectionRequest;

		[Token(Token = "0x4009164")]
		[FieldOffset(Offset = "0x518")]
		public Sprite InboxTrayIcon_InspectionResult;

		[Token(Token = "0x4009165")]
		[FieldOffset(Offset = "0x520")]
		public Sprite InboxTrayIcon_InvaderRequest;

		[Token(Token = "0x4009166")]
		[FieldOffset(Offset = "0x528")]
		public Sprite InboxTrayIcon_InvaderResult;

		[Token(Token = "0x4009167")]
		[FieldOffset(Offset = "0x530")]
		public Sprite InboxTrayIcon_PatientEmergencyRequest;

		[Token(Token = "0x4009168")]
		[FieldOffset(Offset = "0x538")]
		public Sprite InboxTrayIcon_PatientEmergencyResult;

		/// <summary>
		/// The only tray icon named for a disaster. No style or filter uses the same short name.
		/// </summary>
		[Token(Token = "0x4009169")]
		[FieldOffset(Offset = "0x540")]
		public Sprite InboxTrayIcon_Disaster;

		[Token(Token = "0x400916A")]
		[FieldOffset(Offset = "0x548")]
		public Sprite InboxTrayIcon_PersonalGoalRequest;

		[Token(Token = "0x400916B")]
		[FieldOffset(Offset = "0x550")]
		public Sprite InboxTrayIcon_RelationshipItemRequest;

		[Token(Token = "0x400916C")]
		[FieldOffset(Offset = "0x558")]
		public Sprite InboxTrayIcon_ResignationWarning;

		[Token(Token = "0x400916D")]
		[FieldOffset(Offset = "0x560")]
		public Sprite InboxTrayIcon_StaffRequest;

		[Token(Token = "0x400916E")]
		[FieldOffset(Offset = "0x568")]
		public Sprite InboxTrayIcon_StudentRequest;

		[Token(Token = "0x400916F")]
		[FieldOffset(Offset = "0x570")]
		public Sprite InboxTrayIcon_TreatmentRoomRequest;

		[Token(Token = "0x4009170")]
		[FieldOffset(Offset = "0x578")]
		public Sprite InboxTrayIcon_ClubRequest;

		[Token(Token = "0x4009171")]
		[FieldOffset(Offset = "0x580")]
		public Sprite InboxTrayIcon_MonthlyFinanceBreakdown;

		[Token(Token = "0x4009172")]
		[FieldOffset(Offset = "0x588")]
		public Sprite InboxTrayIcon_Hint;

		[Token(Token = "0x4009173")]
		[FieldOffset(Offset = "0x590")]
		public Sprite InboxTrayIcon_CareerGoalComplete;

		/// <summary>
		/// Inbox list filters, one ItemsListFilter reference each. This group and the style and
		/// icon groups differ both in naming and in which kinds they list, so a filter's presence
		/// does not imply a matching style or icon.
		/// </summary>
		[Token(Token = "0x4009174")]
		[FieldOffset(Offset = "0x598")]
		public ItemsListFilter InboxFilterChallenge_Misc;

		[Token(Token = "0x4009175")]
		[FieldOffset(Offset = "0x5A0")]
		public ItemsListFilter InboxFilterDropOutWarning;

		[Token(Token = "0x4009176")]
		[FieldOffset(Offset = "0x5A8")]
		public ItemsListFilter InboxFilterPersonalGoal_Request;

		[Token(Token = "0x4009177")]
		[FieldOffset(Offset = "0x5B0")]
		public ItemsListFilter InboxFilterRelationshipItem_Request;

		[Token(Token = "0x4009178")]
		[FieldOffset(Offset = "0x5B8")]
		public ItemsListFilter InboxFilterResignationWarning;

		[Token(Token = "0x4009179")]
		[FieldOffset(Offset = "0x5C0")]
		public ItemsListFilter InboxFilterStaff_Request;

		[Token(Token = "0x400917A")]
		[FieldOffset(Offset = "0x5C8")]
		public ItemsListFilter InboxFilterStudent_Request;

		[Token(Token = "0x400917B")]
		[FieldOffset(Offset = "0x5D0")]
		public ItemsListFilter InboxFilterHint;

		[Token(Token = "0x400917C")]
		[FieldOffset(Offset = "0x5D8")]
		public ItemsListFilter InboxFilterMonthlyFinanceBreakdown;

		[Token(Token = "0x400917D")]
		[FieldOffset(Offset = "0x5E0")]
		public ItemsListFilter InboxFilterChallenge_Disaster_Intro;

		[Token(Token = "0x400917E")]
		[FieldOffset(Offset = "0x5E8")]
		public ItemsListFilter InboxFilterChallenge_Invaders_Intro;

		[Token(Token = "0x400917F")]
		[FieldOffset(Offset = "0x5F0")]
		public ItemsListFilter InboxFilterChallenge_Invaders_Result;

		[Token(Token = "0x4009180")]
		[FieldOffset(Offset = "0x5F8")]
		public ItemsListFilter InboxFilterChallenge_PatientEmergency_Intro;

		[Token(Token = "0x4009181")]
		[FieldOffset(Offset = "0x600")]
		public ItemsListFilter InboxFilterChallenge_PatientEmergency_Result;

		[Token(Token = "0x4009182")]
		[FieldOffset(Offset = "0x608")]
		public ItemsListFilter InboxFilterChallenge_StaffMission_Intro;

		[Token(Token = "0x4009183")]
		[FieldOffset(Offset = "0x610")]
		public ItemsListFilter InboxFilterChallenge_StaffMission_Failure;

		[Token(Token = "0x4009184")]
		[FieldOffset(Offset = "0x618")]
		public ItemsListFilter InboxFilterChallenge_StaffMission_Success;

		[Token(Token = "0x4009185")]
		[FieldOffset(Offset = "0x620")]
		public ItemsListFilter InboxFilterChallenge_Inspection_Request;

		[Token(Token = "0x4009186")]
		[FieldOffset(Offset = "0x628")]
		public ItemsListFilter InboxFilterChallenge_Inspection_Result;

		[Token(Token = "0x4009187")]
		[FieldOffset(Offset = "0x630")]
		public ItemsListFilter InboxFilterClub_Request;

		[Token(Token = "0x4009188")]
		[FieldOffset(Offset = "0x638")]
		public ItemsListFilter InboxFilterChallenge_Event_Result;

		[Token(Token = "0x4009189")]
		[FieldOffset(Offset = "0x640")]
		public ItemsListFilter InboxFilterChallenge_CareerGoalComplete;

		[Token(Token = "0x400918A")]
		[FieldOffset(Offset = "0x648")]
		public ItemsListFilter InboxFilterTreatmentRoom_Request;

		/// <summary>
		/// A static array, so one copy is shared by all UIConfig instances rather than held per
		/// instance. Writing to it from one instance changes what every other instance sees.
		/// </summary>
		[Token(Token = "0x400918B")]
		[FieldOffset(Offset = "0x0")]
		private static string[] _colorCodes;
	}
}
