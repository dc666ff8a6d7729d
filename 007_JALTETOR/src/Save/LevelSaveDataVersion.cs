namespace JALTETOR.Save
{
    public enum LevelSaveDataVersion
    {
        /// <summary>
        /// A value for when a LevelState is fresh out of the oven, though has not yet been saved.
        /// </summary>
        Unversioned = 0,

        /// <summary>
        /// This defines the first version of LevelSaveData.
        /// </summary>
        FirstVersion,

        /// <summary>
        /// Added a TimeData field with values for the current timeline time and event queue state
        /// </summary>
        TimeAdded,

        /// <summary>
        /// Added a ManagedEntityID field to every SerialisedEntity
        /// </summary>
        ManagedEntityIDAdded,

        /// <summary>
        /// Added a TimetableSaveData field to store the entire set of generated timetables, on top of TimeData.
        /// </summary>
        TimetableAdded,

        /// <summary>
        /// Added a UniversityLevelSaveData field to store the university level data.
        /// </summary>
        UniversityLevelAdded,

        /// <summary>
        /// Added a BalanceSaveData field to store the balance values.
        /// </summary>
        BalanceAdded,

        /// <summary>
        /// Added a StudentHouseholdJobSaveData field to store student household job data.
        /// </summary>
        StudentProjectsAdded,

        /// <summary>
        /// Added a StudentXPSaveData field to store student XP.
        /// </summary>
        StudentXPAdded,

        /// <summary>
        /// Added a UniversityRatingSaveData field to store university rating.
        /// </summary>
        UniversityRatingAdded,

        /// <summary>
        /// Added PlayerRelationshipsAsInitiator to CharacterRelationshipsSaveData
        /// </summary>
        RelationshipsAdded,

        /// <summary>
        /// Added AccommodationRoomsSaveData to store accommodation state etc.
        /// </summary>
        AccommodationAdded,

        /// <summary>
        /// Added RoomPermissionZonesSaveData to store which rooms have designated personal spaces etc.
        /// </summary>
        RoomPermissionsAdded,

        /// <summary>
        /// Added a Sober field with a bool for checking that a character is sober or not.
        /// </summary>
        SoberAttributeAdded,

        /// <summary>
        /// Save file metadata (and versioning) is now stored alongside the save data rather than as part of it.
        /// </summary>
        MetadataAdded,

        /// <summary>
        /// Added LeavingState to character save data
        /// </summary>
        LeavingStateAdded,

        /// <summary>
        /// Saving the campus policy
        /// </summary>
        CampusPolicyAdded,

        /// <summary>
        /// Added SexualPreference to character save data
        /// </summary>
        StudentSexualPreferenceAdded,

        /// <summary>
        /// Added StaffJobsSaveData to store existing job applicants
        /// </summary>
        JobApplicantsAdded,

        /// <summary>
        /// Added Serialised camera state
        /// </summary>
        CameraAdded,

        /// <summary>
        /// Added Flag to determine if cutscene has played
        /// </summary>
        CharacterDataRearranged,

        /// <summary>
        /// Added ClubsSaveData to store existing club entities
        /// </summary>
        ClubsAdded,

        /// <summary>
        /// Added MaintenanceSaveData to store the times to next maintenance on the items that have that
        /// </summary>
        ItemMaintenanceAdded,

        /// <summary>
        /// Added the new stats into AcademicYearStatsSaveData
        /// </summary>
        AcademicYearStatsAdded,

        /// <summary>
        /// Changed LevelSaveData to store AnimatorState instead of AnimatorStateIndex and LoopedAnimation
        /// </summary>
        CharacterAnimationAdded,

        /// <summary>
        /// Added InteractionIndex to ActionSaveData
        /// </summary>
        InteractionAdded,

        /// <summary>
        /// Added CharacterAttachments to CharacterSaveData
        /// </summary>
        CharacterAttachmentsAdded,

        /// <summary>
        /// Added ChildItemIDs to ItemSaveData so items can have children
        /// </summary>
        ChildItemsAdded,

        /// <summary>
        /// Restructured ItemsSaveData so that it only supports top level items,
        /// any children are held inside their parent's data struct instead of
        /// as separate instances as they used to be.
        /// This means any existing entries in ItemsSaveData.ItemSaveData should be
        /// removed if they are a child of an existing item, otherwise it will be
        /// tripped up instantiating two instances of the child item - the single
        /// instance created from being a child of the parent item, and the one
        /// created from being a top level item in ItemsSaveData.ItemSaveData.
        /// </summary>
        ItemsMovedOutOfRooms,

        /// <summary>
        /// Student projects have been significantly retooled
        /// </summary>
        StudentProjectsUpdated,

        /// <summary>
        /// Added Character ModifiersSaveData to store currently active character modifiers.
        /// </summary>
        CharacterModifiersAdded,

        /// <summary>
        /// Added BlackboardSaveData to store node data assigned to the player.
        /// </summary>
        NodeDataAdded,

        /// <summary>
        /// Added manually set staff jobs to StaffJobsSaveData.
        /// </summary>
        StaffJobsAdded,

        /// <summary>
        /// Added node data created by the player to the BlackboardSaveData.
        /// </summary>
        NodeDataReallyAdded,

        /// <summary>
        /// Added CharacterActivitiesBaseDataSaveData to store the time data for activities and whether they have begun or ended.
        /// </summary>
        ActivitiesBaseDataAdded,

        /// <summary>
        /// Added AddedUserCharacterNameLocalisationStringsSaveData to store character names from localisation terms dynamically added by the user.
        /// </summary>
        AddedUserCharacterNames,

        /// <summary>
        /// Added ActionSaveData to store actions.
        /// </summary>
        ActionsAdded,

        /// <summary>
        /// Added GraphState to the CharacterSaveData and GooseState to LevelState.
        /// </summary>
        GraphStateAdded,

        /// <summary>
        /// Changed interactions from being stored by their index to their hashed ID.
        /// </summary>
        InteractionsIDAdded,

        /// <summary>
        /// Added GraphTaskContainerSaveData to store goose brain data.
        /// </summary>
        GraphTasksAdded,

        /// <summary>
        /// Added NavigationState to CharacterSaveData.
        /// </summary>
        NavigationAdded,

        /// <summary>
        /// Added ObjectivesBaseSaveData to LevelSaveData
        /// </summary>
        ObjectivesBaseAdded,

        /// <summary>
        /// Added SlimGooseIntroduced to LevelSaveData
        /// </summary>
        SlimGooseIntroduced,

        /// <summary>
        /// Added CharacterAttributeModifierSavesContainerID to LevelSaveData
        /// </summary>
        CharacterAttributeModifierSavesContainerID,

        /// <summary>
        /// Added BuildingConstructionProgressAdded to LevelSaveData
        /// </summary>
        BuildingConstructionProgressAdded,

        /// <summary>
        /// Added LevelScripts to LevelSaveData
        /// </summary>
        LevelScriptsAdded,

        /// <summary>
        /// Added AccommodationRoomsSaveData to MetadataSaveData
        /// </summary>
        AccommmodationRoomsAdded,

        /// <summary>
        /// Changed extra lecture seats to be saved individually instead of a number
        /// </summary>
        ExtendableLectureSeatingV2,

        /// <summary>
        /// Added new item archetype type RelationshipItem to keep track of relationships for display in UI and such
        /// </summary>
        RelationshipItemAdded,

        /// <summary>
        /// Added character animation events to character saves
        /// </summary>
        CharacterAnimationEventsAdded,

        /// <summary>
        /// DigSites save data added
        /// </summary>
        DigSitesAdded,

        /// <summary>
        /// Added state of movedIn to AccommodationRoomsSaveData
        /// </summary>
        AccommodationMovedInAdded,

        /// <summary>
        /// Added SpecialCoursesSaveData to store predetermined students (used in Brands Hatch).
        /// </summary>
        PredeterminedStudentsAdded,

        /// <summary>
        /// Added Social group data to ItemsSaveData so that social groups can be reassembled on load
        /// </summary>
        ItemSocialGroupsAdded,

        /// <summary>
        /// Can store transition action priority per character
        /// </summary>
        GraphTransitionPriorityAdded,

        /// <summary>
        /// Save file deletion history is now stored in MetaGameSave, not LevelStateData
        /// </summary>
        SaveFileHistoryAdded = 55,

        /// <summary>
        /// We can now store CharacterSpawner setup to determine which characters should be visible by default
        /// </summary>
        GameFeatureSettingsAdded,

        /// <summary>
        /// We can now save the floor area we're in for GPS
        /// </summary>
        FloorAreaIdsAdded,

        /// <summary>
        /// Stores linked items, making it easier to move them around in one go
        /// </summary>
        LinkedItemsAdded,

        /// <summary>
        /// Stores character arrivals state.
        /// </summary>
        ArrivalsAdded,

        /// <summary>
        /// Store if the character is sleeping
        /// </summary>
        AnimatorComponentAdded,

        /// <summary>
        /// Stores the loans of the player.
        /// </summary>
        LoansAdded,

        /// <summary>
        /// Added sub groups to ItemsSaveData
        /// </summary>
        SubGroupsAdded,

        /// <summary>
        /// Added dynamically generated challenges to camera
        /// </summary>
        ChallengesAdded,

        /// <summary>
        /// Added storing score target values from reseach projects
        /// </summary>
        InteractionsUseIDInsteadOfIndex,

        /// <summary>
        /// Added personal goal load value and self-study state
        /// </summary>
        PersonalGoalsAndSelfStudyAdded,

        /// <summary>
        /// Added tuition fee for group of courses
        /// </summary>
        CourseTuitionFeeAdded,

        ///<summary>
        /// move campus events and global camera logic settings out of level save and into metagame save
        /// </summary>
        CampusEventSettingsAndLogicAdded,

        /// <summary>
        /// matchmaking system is now fully implemented in save data
        /// </summary>
        CharacterMatchmakingAdded,

        /// <summary>
        /// ChallengeCard state inside ChallengesManager added
        /// </summary> 
        ChallengesManagerAdded,

        /// <summary>
        /// Changes ChangedLicenseIsAppliedForToLicenseAppliedForID for combining/uncombining
        /// </summary>
        ChangedLicenseIsAppliedForToLicenseAppliedForID,

        /// <summary>
        /// Added RelationshipAttributeData to save so it can be loaded in
        /// </summary>
        RelationshipAttributeAdded,

        /// <summary>
        /// Added CharacterBehaviourModifierIDs to character save to avoid glitched character behaviour
        /// </summary>
        CharacterBehaviourModifierIDAdded,

        /// <summary>
        /// Added RoomOpenCloseState to room so check will open or keyhole them
        /// </summary>
        RoomOpenCloseStatusAdded,

        /// <summary>
        /// Added undiscovered status to items
        /// </summary>
        ItemUndiscoveredStatusAdded,

        /// <summary>
        /// Added ResearchManagerSaveData
        /// </summary>
        ResearchManagerAdded,

        /// <summary>
        /// Entirety of anim event data added to save data
        /// </summary>
        AnimDataAbstracted,

        /// <summary>
        /// Awards have been added to DLC banner
        /// </summary>
        AwardManagerAdded,

        /// <summary>
        /// Save has been refactored to not just save indices for objects
        /// </summary>
        InteractionGraphSaveAdded,

        /// <summary>
        /// Added SpyManagerSaveData
        /// </summary>
        SpyManagerAdded,

        /// <summary>
        /// Adding course stat summary where 0th index is the start of year
        /// </summary>
        CourseNumStudentsAtStartOfYear,

        /// <summary>
        /// Adding SPS delay and anim track local reps to animator data
        /// </summary>
        AnimatorComponentMoreDetailed,

        /// <summary>
        /// Timeline stage added to timeline save data component
        /// </summary>
        TimelineStageAdded,

        /// <summary>
        /// Adding artefacts
        /// </summary>
        ArtefactManagerAdded,

        /// <summary>
        /// Adding roster position staff jobs back in
        /// </summary>
        StaffJobInstanceIDsAdded,

        /// <summary>
        /// Correcting sour job instance ids
        /// </summary>
        StaffJobIDsAdded,

        /// <summary>
        /// PlotActivationItemSaveData was added to store stuff like notice boards and blueprints
        /// </summary>
        PlotActivationItemsAdded,

        /// <summary>
        /// Saving departed characters on a per university level basis
        /// </summary>
        DeparturesAdded,

        /// <summary>
        /// Marketing features data is stored
        /// </summary>
        MarketingManagerAdded,
        /// <summary>
        /// changed from saveData->ProjectsAndCombinations.CourseAssessmentProjects.(project name) to saveData->ProjectsAndCombinations.CourseAssessmentProjects as list
        /// </summary>
        ProjectAsLegacyAnimationItem,

        /// <summary>
        /// Staff jobs are no longer saved against the room they have a position in, instead by the job they have
        /// </summary>
        StaffJobInstanceIDsFixed,

        /// <summary>
        /// Adding player request priority items to save data
        /// </summary>
        PlayerRequestPriorityItemsAdded,

        /// <summary>
        /// Adding on additional campus policy meters
        /// </summary>
        AdditionalCampusPolicyDataAdded,

        /// <summary>
        /// Loading cards stored the self study timer in different ways in different degree levels. Instead of saving
        /// the total duration of the self study, and the time the self study began, we save the time left on the
        /// self study timer and whether the card is paused. This gets around this issue, as the self study timer prefab
        /// now sets the timer up correctly each time it is loaded back in.
        /// </summary>
        SelfStudyTimerUpdated,

        /// <summary>
        /// Adding files that will store time left of the "end of year" period
        /// </summary>
        EndOfYearContainerAdded,

        /// <summary>
        /// Added char attribute multiplier to have it per char and not global
        /// </summary>
        AddedCharacterAttributesEnergyMultiplier,

        /// <summary>
        /// First part of finance summaries added to save (tuition fees, room charges, xp bonds, unpaid finances)
        /// </summary>
        FinanceSummariesPart1Added,

        /// <summary>
        /// Adding StaffStaffBreakData to save 
        /// </summary>
        StaffBreaksAdded,

        /// <summary>
        /// Campus policy break need threshold added to save 
        /// </summary>
        CampusPolicyBreakNeedThresholdAdded,

        /// <summary>
        /// Second part of finance summaries added to save (payments from xp bonds, uni support, room tariffs, fines, bursaries)
        /// </summary>
        FinanceSummariesPart2Added,

        /// <summary>
        /// Third part of finance summaries added to save (income from crim activities, food, other, expenditure from debt, marketing, graphics staff salaries)
        /// </summary>
        FinanceSummariesPart3Added,

        /// <summary>
        /// Adding storage of timeline pause point
        /// </summary>
        TimelinePausePointAdded,

        /// <summary>
        /// Adding storage of room names
        /// </summary>
        RoomNamesAdded,

        /// <summary>
        /// Adding campus overview stats to save
        /// </summary>
        CampusOverviewStatsAdded,

        /// <summary>
        /// Adding plot build order added to save to ensure first buildings are placed first
        /// </summary>
        PlotBuildOrderAdded,

        /// <summary>
        /// Adding goose graph checkpoint animation save
        /// </summary>
        GooseGraphCheckpointAdded,

        /// <summary>
        /// Push finance tuition fees being populated by degree
        /// </summary>
        FinanceTuitionFeesByCourseAdded,

        /// <summary>
        /// Adding saving of room renovation
        /// </summary>
        RenovationOfAreaAdded,

        /// <summary>
        /// Adding save data for teleporting characters
        /// </summary>
        TeleportingCharactersAdded,

        /// <summary>
        /// Adding save data for picked up characters
        /// </summary>
        PickedUpCharacterAdded,

        /// <summary>
        /// Adding stat summary per course
        /// </summary>
        AcademicYearStatsPerCourseDataAdded,

        /// <summary>
        /// Adding Visitor stats (normal + sold out tours)
        /// </summary>
        VisitorDataAdded,

        /// <summary>
        /// Adding player request maintenance items to save data
        /// </summary>
        PlayerRequestMaintenanceItemsAdded,

        /// <summary>
        /// Adding list of item archetypeIDs for proxy archetypeIDs added to metadata
        /// </summary>
        ProxyStaffAdded,

        /// <summary>
        /// Adding plotUniqueIds to save data to ensure plot IDs can be unique to sizes of plots
        /// </summary>
        PlotUniqueIdsAdded,

        /// <summary>
        /// Adding non-saveable plots to save data to ensure saveable plots are not impacted by non-saveable plots
        /// </summary>
        NonSaveablePlotsNotSaved,

        /// <summary> /// Adding interaction blackboard data to save data to
        /// allow goose to return to interactable objects once he is finished 
        /// </summary>
        InteractionLocatorDataSaved,

        /// <summary>
        /// Added ItemUpgradeProgressSaveData so level upgradeable items can save state and
        /// what level the upgradeable goo trough is displaying upgrades for
        /// </summary>
        ItemUpgradeProgressSaved,

        /// <summary>
        /// Added children are saved into Item Save Data.
        /// Moved check for orphaned children into systems instead of save data
        /// Can now restore orphaned children if all other conditions are met
        /// </summary>
        OrphanedChildItemChecksAdded,

        /// <summary>
        /// Going back to deleting actions on load that were scheduled in the save to execute in the past
        /// </summary>
        DelayedActionStartAdded,

        /// <summary>
        /// Adding logic for repeated campus events
        /// </summary>
        CampusEventHistoryAdded,

        /// <summary>
        /// Moved last time action performed and objectives to char action save data
        /// </summary>
        CharacterActionCommonInfoAdded,

        /// <summary>
        /// Adding room stats manager
        /// </summary>
        RoomStatsManagerAdded,

        /// <summary>
        /// Adding staff stats manager
        /// </summary>
        StaffStatsManagerAdded,

        /// <summary>
        /// Room state for if it has been purchased by the player or not
        /// </summary>
        RoomHasBeenPurchasedAdded,

        /// <summary>
        /// Course save data now stores which courses will continue to be studied next year
        /// </summary>
        NextYearContinuedCoursesAdded,

        /// <summary>
        /// Course save data now stores which students are studying
        /// </summary>
        CourseStudentsAdded,

        /// <summary>
        /// Added campus stat history - per 52 weeks of every year
        /// </summary>
        CampusOverviewStatsYearFieldAdded,

        /// <summary>
        /// Added flag to determine which characters have already leveled up their qualification
        /// </summary>
        QualificationLevelledUpFlagAdded,

        /// <summary>
        /// Adding monthly allowance for students
        /// </summary>
        MonthlyAllowanceAdded,

        /// <summary>
        /// Storing plot objective state
        /// </summary>
        PlotObjectivesAdded,

        /// <summary>
        /// Adding pop-up to let player know old saves are incompatible
        /// </summary>
        OldSaveWarningAdded,

        /// <summary>
        /// Storing main modifier values for fun character behaviour for programmers to be able to use hot reload
        /// </summary>
        FunModifierMultiplierAdded,

        /// <summary>
        /// Storing drivable area AoEs to remove saved cars
        /// </summary>
        AreasOfEffectAdded,

        /// <summary>
        /// Added TrainingPod child item slot to ItemSaveData
        /// </summary>
        TrainingPodChildItemsAdded,

        /// <summary>
        /// Added ResearchHive child item slot to ItemSaveData
        /// </summary>
        ResearchHiveChildItemsAdded,

        /// <summary>
        /// Added GlobalRoomCustomisationSaveData struct
        /// </summary>
        GlobalRoomCustomisationAdded,

        /// <summary>
        /// Added ModItemArchetypeIDsSaveData so mods' archetype IDs can be matched up with new game sessions
        /// as the e.g. load orders of the mods may change each time a game is started
        /// </summary>
        ModItemArchetypeIDsAdded,

        /// <summary>
        /// Level fail screen state is added to the save data
        /// </summary>
        LevelFailStateManagerAdded,

        /// <summary>
        /// Challenge score manager state added to save data
        /// </summary>
        ChallengeModeScoreManagerAdded,

        /// <summary>
        /// Added Cap type to CourseManagerSaveData
        /// </summary>
        CourseManagerIntakeCapAdded,

        /// <summary>
        /// Added ItemCreatedProxyComponent bool to item components
        /// </summary>
        ItemCreatedProxyComponentsAdded,

        /// <summary>
        /// Added result of set char matchmapping 
        /// </summary>
        CharacterSpawnedFlagAdded,

        /// <summary>
        /// Added flag for if objects are campus event props
        /// </summary>
        ItemIsCampusEventPropAdded,

        /// <summary>
        /// Added data for GhostManager
        /// </summary>
        GhostManagerAdded,

        /// <summary>
        /// Added EctoVat placement stats to save
        /// </summary>
        EctoVatsAdded,

        /// <summary>
        /// Added data for loveBombs stored in vats for horow and BETA
        /// </summary>
        LoveBombsAdded,

        /// <summary>
        /// Added boss data
        /// </summary>
        BossDataAdded,

        /// <summary>
        /// Added manager data for SSD
        /// </summary>
        PatientManagerAdded,

        /// <summary>
        /// Added data for patients illnesses for SSD
        /// </summary>
        PatientHealthAdded,
        
        /// <summary>
        /// Added data for hazardous defect
        /// </summary>
        FlammableAdded,

        /// <summary>
        /// Added data for buffsManager
        /// </summary>
        BuffsManagerAdded,

        /// <summary> /// Adding started counts to all rooms.
        /// These represent how many ObjectiveTaskInstances were started for each ObjectiveTask
        /// for each desired room.
        /// </summary>
        ObjectivesStartedCountsAdded,
        
        /// <summary>
        /// Added data for staff customisation
        /// </summary>
        StaffCustomisationsAdded,

        /// <summary>
        /// Added data for EctoVat Staff Job
        /// </summary>
        EctoVatJobAdded,
        
        /// <summary>
        /// Sentinel that must stay the last member. OnePastLatest - 1 is the newest real version,
        /// so every new version goes directly above this line. This member also takes the next
        /// value automatically, which keeps OnePastLatest - 1 correct without any edit here. It is
        /// not a format of its own, so it should never be written into a save file as a real
        /// version.
        /// </summary>
        OnePastLatest
    }
}
