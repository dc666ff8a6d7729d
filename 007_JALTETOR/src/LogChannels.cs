/*
 * Gathers the logging channels into static fields of one static class, so callers pick a channel
 * by field name, such as LogChannels.Save. Each field is static readonly and has no initializer
 * here, so a value can only come from this class's own static constructor; other code can read the
 * fields but never reassign them.
 */
using BELLENO.Core.Logging;

namespace JALTETOR
{
	/// <summary>
	/// As a static class it cannot be instantiated or inherited, and every channel is shared by the
	/// whole program rather than held per object.
	/// </summary>
	public static class LogChannels
	{
		/// <summary>
		/// Field order has no effect at runtime, since no field has an initializer whose order
		/// could matter. The list is mostly alphabetical, with exceptions such as CareerGoals
		/// before CareerChallenges and Modding near the end, so position is no guide when searching
		/// for a name.
		/// </summary>
		public static readonly LogChannel AcademicReport;
		public static readonly LogChannel Accommodation;
		public static readonly LogChannel Action;
		public static readonly LogChannel Activity;
		public static readonly LogChannel Animation;
		public static readonly LogChannel Arrivals;
		public static readonly LogChannel AudioAmbience;
		public static readonly LogChannel Buffs;
		public static readonly LogChannel Building;
		public static readonly LogChannel BuildingValue;
		public static readonly LogChannel BuildingValidation;
		public static readonly LogChannel CampusEvent;
		public static readonly LogChannel CampusState;
		public static readonly LogChannel CareerGoals;
		public static readonly LogChannel CareerChallenges;
		public static readonly LogChannel CharacterCluster;
		public static readonly LogChannel CharacterMeshCombiner;
		public static readonly LogChannel Challenges;
		public static readonly LogChannel ChallengeInspection;
		public static readonly LogChannel Clubs;
		public static readonly LogChannel Course;
		public static readonly LogChannel Cursor;
		public static readonly LogChannel CursorSelect;
		public static readonly LogChannel CursorIcon;
		public static readonly LogChannel Customisation;
		public static readonly LogChannel Cutscene;
		public static readonly LogChannel Debug;
		public static readonly LogChannel DigSite;
		public static readonly LogChannel DynamicInteraction;
		public static readonly LogChannel EnvironmentAttribute;
		public static readonly LogChannel Finance;
		public static readonly LogChannel Flammable;
		public static readonly LogChannel FloorAreaItemMap;
		public static readonly LogChannel GameFeature;
		public static readonly LogChannel GameFlow;
		public static readonly LogChannel GameTime;
		public static readonly LogChannel GOOSE;
		public static readonly LogChannel GrabExtend;
		public static readonly LogChannel HUD;
		public static readonly LogChannel Interaction;
		public static readonly LogChannel InteractionController;
		/// <summary>
		/// Each Item-prefixed name is its own field, so referencing one never implies another, and
		/// this class has no shared parent channel.
		/// </summary>
		public static readonly LogChannel ItemValidationPreExisting;
		public static readonly LogChannel ItemPosition;
		public static readonly LogChannel ItemValidation;
		public static readonly LogChannel ItemWallCollision;
		public static readonly LogChannel ItemGameObject;
		public static readonly LogChannel ItemAttribute;
		public static readonly LogChannel ItemDestruction;
		public static readonly LogChannel ItemReturnToCursor;
		public static readonly LogChannel ItemFloorArea;
		public static readonly LogChannel JobApplicant;
		public static readonly LogChannel Landscape;
		public static readonly LogChannel Level;
		/// <summary>
		/// The same holds for LevelEditor and its Settings and PlotLayers variants.
		/// </summary>
		public static readonly LogChannel LevelEditor;
		public static readonly LogChannel LevelEditorSettings;
		public static readonly LogChannel LevelEditorPlotLayers;
		public static readonly LogChannel LevelScenario;
		public static readonly LogChannel LightHeadedness;
		public static readonly LogChannel LitterManager;
		public static readonly LogChannel Metagame;
		public static readonly LogChannel Modifiers;
		public static readonly LogChannel Objective;
		public static readonly LogChannel Online;
		public static readonly LogChannel PatientTreatment;
		public static readonly LogChannel PathFinding;
		public static readonly LogChannel PersonalGoal;
		public static readonly LogChannel Plot;
		public static readonly LogChannel Preferences;
		/// <summary>
		/// Reachability, ReachabilityPerf and ReachabilityFails are three independent fields, and
		/// nothing here links the suffixed ones to the base channel.
		/// </summary>
		public static readonly LogChannel Reachability;
		public static readonly LogChannel ReachabilityPerf;
		public static readonly LogChannel ReachabilityFails;
		public static readonly LogChannel Relationships;
		public static readonly LogChannel Remix;
		public static readonly LogChannel Rendering;
		public static readonly LogChannel Room;
		public static readonly LogChannel RoomTemplates;
		public static readonly LogChannel Sandbox;
		public static readonly LogChannel Save;
		public static readonly LogChannel SavePlotRestore;
		public static readonly LogChannel Scheduler;
		public static readonly LogChannel SelfStudy;
		public static readonly LogChannel Social;
		public static readonly LogChannel SocialMatch;
		public static readonly LogChannel Spy;
		public static readonly LogChannel StaffHeldMode;
		public static readonly LogChannel StaffJobs;
		public static readonly LogChannel StudentProject;
		public static readonly LogChannel Tannoy;
		public static readonly LogChannel Teleportation;
		public static readonly LogChannel Timeline;
		public static readonly LogChannel Timetable;
		public static readonly LogChannel UserProfile;
		public static readonly LogChannel VideoSettings;
		public static readonly LogChannel Visualisations;
		/// <summary>
		/// To add a channel, add a field here; if it needs a value, assign it in this class's
		/// static constructor, because readonly forbids assignment anywhere else.
		/// </summary>
		public static readonly LogChannel Modding;
		public static readonly LogChannel WallPlacement;
		/// <summary>
		/// Removing or renaming any field breaks every reference to it at compile time, since
		/// channels are reached by name.
		/// </summary>
		public static readonly LogChannel Zones;
	}
}
