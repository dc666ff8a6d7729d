/*
 * Collects campus, staff, student, course, room and finance state and sends it as analytics events
 * when the game signals month completion, academic year start or end, campus objectives met or
 * failed, a new challenge high score, or a room being added or removed. RegisterEvents subscribes
 * handlers on each collaborator that is non-null and adds three monthly timeline events; Destroy
 * calls UnRegisterEvents before base cleanup. Each send method opens an event with a category and
 * flag key, adds the level header and usually the game date, then passes it by ref through the
 * AddValues helpers. readyToReceiveYearStart, shared by the year-start and year-end handlers,
 * gates year-start reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALTETOR.CampusEvents;
using BELLENO.Core.Analytics;
using static BELLENO.Core.Platform;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public partial class LevelAnalyticsManager : MustCallDestroy
    {
        private readonly AnalyticsManager _analyticsManager;
        private readonly Level _level;
        private readonly Timeline _timeline;
        private readonly Metagame _metagame;
        private readonly CampusOverviewStatsManager _statsManager;
        private readonly CourseManager _courseManager;
        private readonly CampusState _campusState;
        private readonly FinanceManager _financeManager;
        private readonly ChallengeModeScoreManager _challengeModeScoreManager;
        private readonly CampusPolicy _campusPolicy;
        private readonly AcademicYearStats _academicYearStats;
        private readonly GameTime _gameTime;
        /// <summary>
        /// Defaults to false; set true whenever a year-start report is sent and cleared when a
        /// Start-type event reaches SendLearningSummaryYearEndData.
        /// </summary>
        private bool readyToReceiveYearStart;

        /// <summary>
        /// Private, so outside code cannot construct an instance through this parameterless
        /// constructor.
        /// </summary>
        private LevelAnalyticsManager()
        {
        }

        /// <summary>
        /// Every subscription is guarded by a null check on its source, so a level without, for
        /// example, a finance manager simply skips those reports.
        /// </summary>
        private void RegisterEvents()
        {
            if (_statsManager != null)
            {
                // Adding and removing a room both route to the same handler.
                _statsManager.EvtRoomAdded += SendIndividualRoomLevelUpData;
                _statsManager.EvtRoomRemoved += SendIndividualRoomLevelUpData;
                _statsManager.EvtYearComplete += PrepareLearningSummaryYearStartData;
                _statsManager.EvtMonthComplete += SendMonthlyRoomsSummaryData;
            }

            if (_financeManager != null)
            {
                // SendMonthlySummaryData runs whenever the finance manager raises its cascade
                // change events, not on a calendar of its own.
                _financeManager.AddListCascadeChangeEvents(SendMonthlySummaryData);
            }

            if (_timeline != null)
            {
                // Registers per-month timeline events at offset 0 of the current month for
                // AcademicYearStart and AcademicYearEnd, plus a second AcademicYearEnd at offset 1
                // with int.MinValue as its extra argument; each chain ends in the same
                // AlwaysTriggers, Add, StopTimelineEvent, StartTimelineEvent, BlockContinue
                // sequence.
                _timeline.EventPerMonth<AcademicYearStart>(m => _timeline.OnCurrentMonth(m, 0))
                    .AlwaysTriggers()
                    .Add()
                    .StopTimelineEvent()
                    .StartTimelineEvent()
                    .BlockContinue();

                _timeline.EventPerMonth<AcademicYearEnd>(m => _timeline.OnCurrentMonth(m, 0))
                    .AlwaysTriggers()
                    .Add()
                    .StopTimelineEvent()
                    .StartTimelineEvent()
                    .BlockContinue();

                _timeline.EventPerMonth<AcademicYearEnd>(m => _timeline.OnCurrentMonth(m, 1), int.MinValue)
                    .AlwaysTriggers()
                    .Add()
                    .StopTimelineEvent()
                    .StartTimelineEvent()
                    .BlockContinue();

                // Ongoing timeline events arrive as AcademicYearEnd and are filtered by YearType
                // inside the handler.
                _timeline.EvtOngoingEvent += SendLearningSummaryYearEndData;
            }

            if (_campusState != null)
            {
                // Reaching ObjectivesMet reports completion; reaching Failed reports failure.
                _campusState.RegisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum.ObjectivesMet, SendLevelCompleteData);
                _campusState.RegisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum.Failed, SendLevelFailedData);
            }

            if (_challengeModeScoreManager != null)
            {
                _challengeModeScoreManager.EvtNewHighScore += SendChallengeModeScoreData;
            }
        }

        /// <summary>
        /// Mirrors RegisterEvents handler for handler under the same null checks, so a missing
        /// collaborator is skipped rather than dereferenced.
        /// </summary>
        private void UnRegisterEvents()
        {
            if (_statsManager != null)
            {
                _statsManager.EvtRoomAdded -= SendIndividualRoomLevelUpData;
                _statsManager.EvtRoomRemoved -= SendIndividualRoomLevelUpData;
                _statsManager.EvtYearComplete -= PrepareLearningSummaryYearStartData;
                _statsManager.EvtMonthComplete -= SendMonthlyRoomsSummaryData;
            }

            if (_financeManager != null)
            {
                _financeManager.RemoveListCascadeChangeEvents(SendMonthlySummaryData);
            }

            if (_timeline != null)
            {
                _timeline.EvtOngoingEvent -= SendLearningSummaryYearEndData;
            }

            if (_campusState != null)
            {
                _campusState.DeregisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum.ObjectivesMet, SendLevelCompleteData);
                _campusState.DeregisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum.Failed, SendLevelFailedData);
            }

            if (_challengeModeScoreManager != null)
            {
                _challengeModeScoreManager.EvtNewHighScore -= SendChallengeModeScoreData;
            }
        }

        /// <summary>
        /// Monthly learning snapshot: campus policy, staff counts and per-student stats, without
        /// the course and room breakdowns that the yearly reports add.
        /// </summary>
        private void SendMonthlyRoomsSummaryData()
        {
            var gameEvent = AnalyticsGameEvent.Send("Learning")
                .Add("MonthlySummaryData", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);

            // Each helper appends keys to the same event through the ref parameter.
            AddCampusPolicy(ref gameEvent);
            AddStaffCounts(ref gameEvent);
            AddStudentsStartingStats(ref gameEvent);
        }

        /// <summary>
        /// Acts only when readyToReceiveYearStart is already true and the event's YearType is
        /// Start; any other notification is dropped.
        /// </summary>
        private void PrepareLearningSummaryYearStartData(AcademicYearStart e)
        {
            //As events are cyclic we only want the first of the cycle to start analytics gathering
            if (readyToReceiveYearStart && e.YearType == AcademicYearEvent.EventType.Start)
            {
                SendLearningSummaryYearStartData();
            }
        }

        private void SendLearningSummaryYearStartData()
        {
            // Set before sending so later Start notifications through
            // PrepareLearningSummaryYearStartData are accepted until a Start-type ongoing event
            // clears the flag.
            readyToReceiveYearStart = true;
            
            var gameEvent = AnalyticsGameEvent.Send("Learning")
                .Add("YearStartData", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);

            // Unlike the monthly report, this one also carries course and room data.
            AddCampusPolicy(ref gameEvent);
            AddStaffCounts(ref gameEvent);
            AddIndividualCourseStats(ref gameEvent);
            AddIndividualRoomsData(ref gameEvent);
            AddStudentsStartingStats(ref gameEvent);
        }

        /// <summary>
        /// Handles every ongoing timeline event: a Start type clears readyToReceiveYearStart, and
        /// only an End type goes on to send the year-end report, so other types change nothing.
        /// </summary>
        private void SendLearningSummaryYearEndData(AcademicYearEnd e)
        {
            if (e.YearType == AcademicYearEvent.EventType.Start)
            {
                readyToReceiveYearStart = false;
            }
            
            if (e.YearType != AcademicYearEvent.EventType.End) return;

            var gameEvent = AnalyticsGameEvent.Send("Learning")
                .Add("YearEndData", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);

            AddCampusPolicy(ref gameEvent);
            AddStaffCounts(ref gameEvent);
            AddStudentsStartingStats(ref gameEvent);
            AddIndividualCourseStats(ref gameEvent);
            AddIndividualRoomsData(ref gameEvent);
        }

        private void SendMonthlySummaryData()
        {
            // Sends only once the tutorial is completed, or in a level past the tutorial whose
            // campus save name differs from the tutorial campus, so finance changes inside the
            // tutorial campus are not reported.
            if (TutorialUtilities.Completed || (Lot79Util.InLevelAndPastTutorial && TutorialInfo.Instance.TutorialCampus.CampusSaveName() != _level.CampusSaveName()))
            {
                var snapshot = _financeManager.GetCurrentMonthSnapshot();
                var gameDate = _gameTime.GameDate;
                // Formats one key as "&name=value"; the concatenated pieces form a
                // query-string-like payload such as "&year=3&month=2&period=0...".
                string CreateString(string name, int val)
                {
                    return $"&{name}={val}";
                }

                // Only int values fit CreateString, hence the casts on enums and on RateOnLoans;
                // Period is shifted down by one, so a Period that casts to 1 is sent as 0.
                // CamCredit and repuAchiev both carry CampusRating.
                AnalyticsGameEvent.Send("Finance")
                    .Add("Descriptor", "MonthlySummary")
                    .Add("MonthlySummaryData", string.Concat(
                        CreateString("year", gameDate.Year),
                        CreateString("month", (int)gameDate.Month),
                        CreateString("period", (int)gameDate.Period - 1),
                        CreateString("day", gameDate.Day),
                        CreateString("dayPeriod", (int)gameDate.DayPeriod),
                        CreateString("gym", _campusState.PlayingInstancesAtThisStateCount),
                        CreateString("rateOnLoans", (int)snapshot.RateOnLoans.value),
                        CreateString("CamCredit", _campusState.CampusRating),
                        CreateString("g1", snapshot.Academic),
                        CreateString("g2", snapshot.OtherUniversity),
                        CreateString("loansAmount", snapshot.CurrentLoansAmount),
                        CreateString("loansPayment", snapshot.CurrentLoansPayment),
                        CreateString("repuAchiev", _campusState.CampusRating),
                        CreateString("repuWell-being", _campusState.WellbeingAverage),
                        CreateString("staffUtilisation", _campusState.StaffScheduledAverage),
                        CreateString("SF_AveAtt", (int)_campusState.AttendenceRateAverage),
                        CreateString("w2", snapshot.TotalExpenses),
                        CreateString("w3", snapshot.NonStudentPaymentIncome),
                        CreateString("w5", snapshot.NonStudentPaymentIncomeTupleDell),
                        CreateString("NetAssets", snapshot.NetAssets),
                        CreateString("w6", snapshot.TotalAssets),
                        CreateString("BENCHMARKS", 1)
                    ))
                    .AddLevelHeader(_level, _metagame);
            }
        }

        /// <summary>
        /// Level ID and rank come from the caller; the level header then adds its own derived
        /// LevelID key as well.
        /// </summary>
        private void SendAwardStarData(int levelID, LevelStarRank newRank)
        {
            DevTools.WriteToConsoleAndLog($"Send Award Star for {_level.name}");
            AnalyticsGameEvent.Send("presence")
                .Add("AwardedStar", true)
                .Add("Level", levelID)
                .Add("RankType", newRank)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);
        }

        /// <summary>
        /// Subscribed to EvtNewHighScore. Date fields come from the score's own TimelineInfo rather
        /// than AddGameDate, and no level header is added, so LevelID here is the caller's value.
        /// </summary>
        private void SendChallengeModeScoreData(int levelID, ChallengeModeScore challengeScoreData)
        {
            AnalyticsGameEvent.Send("Learning")
                .Add("ChallengeModeResult", challengeScoreData.PlayerName)
                .Add("LevelID", levelID)
                .Add("Score", challengeScoreData.Score)
                .Add("Year", challengeScoreData.TimelineInfo.Year)
                .Add("Month", ((int)challengeScoreData.TimelineInfo.Month))
                .Add("Period", ((int)challengeScoreData.TimelineInfo.Period))
                .Add("Room_growth", challengeScoreData.UnlockPercentData)
                .Add("Mod_number", challengeScoreData.RoomCount)
                .Add("Uni_ranking", challengeScoreData.Rating)
                .Add("Students", challengeScoreData.Students)
                .Add("Students_Passed", challengeScoreData.StudentsPassed)
                .Add("Students_Graduated", challengeScoreData.StudentsGraduated)
                .Add("Modules_Passed_Score", challengeScoreData.CorrectCoursesPercent)
                .Add("Modules_Failed_Score", challengeScoreData.FailedCoursesPercent)
                .Add("Wellbeing_Score", challengeScoreData.WellbeingPercent)
                .Add("Campus_Cash_Score", challengeScoreData.CashPercent)
                .Add("ai_teachers", MiscQuirks.AutoStaffHiringEnabled)
                .Add("ai_auto_courses", MiscQuirks.AutoCourseEnrollmentEnabled)
                .Add("ai_courses_start", levelID)
                .Add("mod_threshold_pass", challengeScoreData.MinPassingPercentage)
                .Add("Campus_cash", challengeScoreData.FinanceData.FinalBalance);
        }

        /// <summary>
        /// Detaches all handlers before base teardown so the collaborators stop calling into a
        /// destroyed manager.
        /// </summary>
        public override void Destroy()
        {
            UnRegisterEvents();
            base.Destroy();
        }

        #region AddValues

        /// <summary>
        /// Writes the policy string under two key spellings and the current funds as Save_Cash;
        /// Unity's Debug.Assert only logs when the policy is missing and does not stop execution.
        /// </summary>
        private void AddCampusPolicy(ref AnalyticsGameEvent gameEvent)
        {
            Debug.Assert(_campusPolicy != null);

            gameEvent
                .Add("CampusPolicy", _campusPolicy.ToString())
                .Add("Campus_Policy", _campusPolicy.ToString())
                // Save info
                .Add("Save_Cash", _financeManager.Funds.RawValue);
        }

        private void AddStaffCounts(ref AnalyticsGameEvent gameEvent)
        {
            // -1 marks a missing campus state or list, distinguishing it from a real zero.
            gameEvent
                .Add("Staffs", _campusState?.StaffInstances?.Count ?? -1)
                .Add("Students", _campusState?.StudentInstances?.Count ?? -1);

            // General counts go first, then the per-person name, ID and salary sequences.
            AddGeneralStaffStats(ref gameEvent);
            AddIndividualStaffStats(ref gameEvent);
        }

        /// <summary>
        /// Each Count call walks the whole staff list again, one pass per key, thirteen passes in
        /// all.
        /// </summary>
        private void AddGeneralStaffStats(ref AnalyticsGameEvent gameEvent)
        {
            bool JobRoleCondition(StaffInstance staff, StaffOccupationDefinition.EJobRole jobRole)
            {
                return staff.Definition.JobRole == jobRole;
            }
            // Users repeats the Staffs total; the three occupation counts cover only Asset,
            // Expense and Score, so staff with none of these occupations appear in none of them.
            gameEvent
                .Add("Users", _campusState.StaffInstances.Count)
                .Add("Func_User", _campusState.StaffInstances.Count(staff => staff.Definition.StaffOccupation == EStaffOccupation.Asset))
                .Add("Econ_User", _campusState.StaffInstances.Count(staff => staff.Definition.StaffOccupation == EStaffOccupation.Expense))
                .Add("Rep_User", _campusState.StaffInstances.Count(staff => staff.Definition.StaffOccupation == EStaffOccupation.Score))

                // Went for simplified naming because it doesn't seem to be vital
                .Add("JR_TeacherJunior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.TeacherJunior)))
                .Add("JR_Teacher", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.Teacher)))
                .Add("JR_TeacherSenior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.TeacherSenior)))
                .Add("JR_SupportJunior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.SupportJunior)))
                .Add("JR_Support", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.Support)))
                .Add("JR_SupportSenior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.SupportSenior)))
                .Add("JR_JanitorJunior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.JanitorJunior)))
                .Add("JR_Janitor", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.Janitor)))
                .Add("JR_JanitorSenior", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.JanitorSenior)))
                .Add("JR_Boss", _campusState.StaffInstances.Count(staff => JobRoleCondition(staff, StaffOccupationDefinition.EJobRole.Boss)));
        }

        /// <summary>
        /// Select is lazy, so these sequences read StaffInstances when the event enumerates them,
        /// not when they are added; the three stay aligned by list position.
        /// </summary>
        private void AddIndividualStaffStats(ref AnalyticsGameEvent gameEvent)
        {
            gameEvent
                .Add("Users_Name", _campusState.StaffInstances.Select(staff => staff.Definition.name))
                .Add("Users_Id", _campusState.StaffInstances.Select(staff => staff.Definition.UniqueIdentifier.SaveString))
                .Add("Users_Salary", _campusState.StaffInstances.Select(staff => staff.Definition.Salary.value));
        }

        private void AddIndividualCourseStats(ref AnalyticsGameEvent gameEvent)
        {
            // Each per-course key is a parallel sequence in CourseList order, so index i in
            // ID_Course, TimeAlloc, Course_Enroll and the rest describes the same course;
            // TimeAlloc is in half-hour units.
            gameEvent
                .Add("Courses", _courseManager.CourseList.Count)
                .Add("ID_Course", _courseManager.CourseList.Select(course => course.UniqueIdentifier.SaveString))
                .Add("TimeAlloc", _courseManager.CourseList.Select(course => course.AverageWeeklyTimetabledHours.HalfHours))
                .Add("Course_Enroll", _courseManager.CourseList.Select(course => course.StudentInstances.Count))
                .Add("Course_Rating", _courseManager.CourseList.Select(course => course.University.Rating))
                .Add("Course_Subject", _courseManager.CourseList.Select(course => course.Definition.AqmcsSubject))
                .Add("Min_Students", _courseManager.CourseList.Select(course => course.Definition.MinimumStudentsForCourseRun))
                .Add("Max_Capacity", _courseManager.CourseList.Select(course => course.Definition.MaximumStudentsForCourseRun));
        }

        private void AddStudentsStartingStats(ref AnalyticsGameEvent gameEvent)
        {
            // NewList starts empty on each call and gains students only inside this loop, so it
            // acts as a seen-set keyed by StudentID.
            var NewList = new List<StudentInstance>();
            // Gets every student in iteration order, repeats included.
            var OldList = new List<StudentInstance>();

            foreach (var student in _campusState.StudentInstances)
            {
                // Built for every student, even one whose ID was already seen and whose result is
                // then discarded.
                var studentGameEvent = GetStudentStartingStats(student, false);

                OldList.Add(student);

                // if not already a student in progress (assumes new students are non-realtime)
                if (!NewList.Any(s => s.StudentID == student.StudentID))
                {
                    // The nested parameter set goes in under Student_{id}; demographic,
                    // scholarship, graduation and course fields follow as flat keys with the same
                    // prefix.
                    gameEvent
                        .Add($"Student_{student.StudentID}", studentGameEvent.AsSerializable)
                        // Student Demographic
                        .Add($"Student_{student.StudentID}_Name", student.Definition.StudentName.value)
                        .Add($"Student_{student.StudentID}_ScholarshipProgramName", student.Definition.ScholarshipTimeline.ToString())
                        .Add($"Student_{student.StudentID}_ScholarshipProgramID", student.ScholarshipForecast.IndexOfScholarshipPhase)
                        .Add($"Student_{student.StudentID}_ScholarshipProgramDepth", student.Definition.ScholarshipTimeline.Duration)
                        .Add($"Student_{student.StudentID}_GraduationTimelineName", student.GraduationForecast.GraduationTimelineDefinition.Name)
                        .Add($"Student_{student.StudentID}_GraduationTimelineID", student.GraduationForecast.IndexOfGraduationPhase)
                        .Add($"Student_{student.StudentID}_GraduationTimelineDepth", student.GraduationForecast.GraduationTimelineDefinition.Duration)
                        .Add($"Student_{student.StudentID}_Course", student.University.Definition.AqmcsCourseName);
                    
                    // BTEC attendance and resit fields are added only for a BTEC metagame.
                    if(BELLENO.Core.Images.Metagame.IsBTECMetagame(_metagame))
                    {
                        gameEvent
                            .Add($"Student_{student.StudentID}_Btec_AttendanceTotal", student.BTECAttendance.AttendanceTotal.RawValue)
                            .Add($"Student_{student.StudentID}_Btec_AttendancePossible", student.BTECAttendance.AttendancePossible.RawValue)
                            .Add($"Student_{student.StudentID}_Btec_TextPosition", student.BTECAttendance.TextPosition)
                            .Add($"Student_{student.StudentID}_Btec_ResitStatus", (int) student.ResitStatus);
                    }    
                    
                    NewList.Add(student);
                }
            }
            
            // With IDs 4, 7, 4 the per-student keys are written once each for 4 and 7, Students
            // becomes "4;7;4" and New_Students "4;7".
            gameEvent
                .Add("Students", string.Join(";",OldList.Select(x=>x.StudentID)))
                .Add("New_Students", string.Join(";", NewList.Select(x => x.StudentID)));
        }

        /// <summary>
        /// Builds a per-student parameter set of module and contact counts, monthly wellbeing band
        /// counts, course history tallies, lateness and ratings; record metagames add 1NG_Hoodie,
        /// tutorial ones Sandbox_Hoodie, others neither, and grade and course outcome come last.
        /// </summary>
        private AnalyticsEventParameters GetStudentStartingStats(StudentInstance student, bool newStudent)
        {
            Debug.Assert(student != null);

            string Grade(StudentInstance instance)
            {
                // "N/A" when there are no grades, which also keeps Last() from throwing on an
                // empty list.
                if (instance.AchievedGrade.Count == 0)
                    return "N/A";
                var lastGrade = instance.AchievedGrade.Last().Result;
                // Only the most recent grade is reported; a result of "H" is converted by
                // GradeUtils.GetGradeString using the level and finance manager, any other result
                // is sent as stored.
                return lastGrade == "H" ? GradeUtils.GetGradeString(_level, _financeManager, lastGrade) : lastGrade;
            }

            string CourseSuccess(StudentInstance instance)
            {
                // A null PassStatus is reported as "N/A" rather than as a fail.
                if (instance.PassStatus == null) return "N/A";
                return instance.PassStatus.Passed ? "pass" : "fail";
            }

            // Defined_Modules falls back to 0 when AttendanceRecord is null; the wellbeing keys
            // are named from resource string constants, so their exact text depends on those
            // values.
            var studentGameEvent = new AnalyticsEventParameters()
                .Add($"Defined_Modules", student.AttendanceRecord?.Count ?? 0)
                .Add($"Passed_Modules", student.CorrectCoursesCount)
                .Add($"Failed_Modules", student.FailedCoursesCount)
                .Add($"Student_Office_Contact", student.ManuallyContactedCount)
                .Add($"Student_Boost_Activity", student.ActivitiesCommittedToCount)
                .Add($"WellBeing_{Game.UPD.BELLENOResources.WELLBEING_SIMPLE_CRITICAL}", student.BelowLowLevelWellbeingOverMonth)
                .Add($"WellBeing_{Game.UPD.BELLENOResources.WELLBEING_SIMPLE_PROBLEM}", student.LowLevelWellbeingOverMonth)
                .Add($"WellBeing_{Game.UPD.BELLENOResources.WELLBEING_SIMPLE_GOOD}", student.GoodLevelWellbeingOverMonth)
                .Add($"WellBeing_{Game.UPD.BELLENOResources.WELLBEING_SIMPLE_EXCELLENT}", student.AboveHighLevelWellbeingOverMonth)
                .Add("Count_Passed", student.CourseHistory.Count(it => it.GetPassedStatus() == true))
                .Add("Count_Failed", student.CourseHistory.Count(it => it.GetPassedStatus() == false))
                .Add("TimesLate", student.TimesLateFromAttendanceWindow)
                .Add("Availability", student.AvailabilityRating)
                .Add("Scheduling", student.TimetablingRating);

            // Campus Reputation
            if (Is.MetagameRecord(_metagame)) studentGameEvent.Add("1NG_Hoodie", student.AttainedOneStarReward);
            else if (Is.MetagameTutorial(_metagame)) studentGameEvent.Add("Sandbox_Hoodie", student.AttainedOneStarReward);

            studentGameEvent
                .Add("Grade", Grade(student))
                .Add("Course_Success", CourseSuccess(student));

            return studentGameEvent;
        }

        /// <summary>
        /// Room summary from the stats manager: averages scaled to whole percentages, rated and
        /// off-rated counts, learning room IDs, students per room and counts by rank.
        /// </summary>
        private void AddIndividualRoomsData(ref AnalyticsGameEvent gameEvent)
        {
            int RoomCountCondition(ERoomRank rank)
            {
                return _statsManager.Stats.Count(room => room.AassignedRankCondition == rank);
            }

            // Takes only the Learning render group; Select is lazy, so IDs are read when the event
            // enumerates them.
            var roomIDs = _campusState.RoomManager.CreateRenderGroupStream()[BELLENO.Core.Platform.Campus.RoomManager.RoomRenderGroup.Learning].Select(room => room.Definition.UniqueIdentifier.SaveString);

            // Averages are guarded by Any() because LINQ Average throws on an empty sequence; for
            // example, ratios 0.5 and 0.8 average 0.65 and are sent as 65.
            gameEvent
                .Add("Ave_Completion_rate", _statsManager.Stats.Any() ? Mathf.RoundToInt(100 * _statsManager.Stats.Average(room => room.CurrentCompletionRateRatio.value)) : 0)
                .Add("Ave_Room_Level", _statsManager.Stats.Any() ? Mathf.RoundToInt(100 * _statsManager.Stats.Average(room => room.CurrentRoomLevelRatio.value)) : 0)
                .Add("TotalAmount_Rated_Rooms", _statsManager.Stats.Count(room => room.ShouldCountTowardsCompletionAndLevelRatings))
                .Add("TotalAmount_Off-rated_Rooms", _statsManager.Stats.Count(room => room.DoesCountTowardsCompletionAndLevelRatings == false))
                .Add("All_RoomsIDs", roomIDs)
                .Add("Rate_Student_per_room", Mathf.RoundToInt(_statsManager.TotalStudentsPerStudentRoomsAndLivingSpaces.value))
                .Add("RoomCategory_Rooms", RoomCountCondition(ERoomRank.Default))
                .Add("RoomCategory_Pokey", RoomCountCondition(ERoomRank.Disappointing))
                .Add("RoomCategory_Good", RoomCountCondition(ERoomRank.Good))
                .Add("RoomCategory_Amazing", RoomCountCondition(ERoomRank.Amazing));

            // Unlike the other averages, Ave_Age_of_rating is omitted entirely when there are no
            // rooms, rather than sent as 0, and is sent unscaled and unrounded.
            if (_statsManager.Stats.Any())
            {
                gameEvent.Add("Ave_Age_of_rating", _statsManager.Stats.Average(room => room.RoomRating));
            }
        }

        #endregion
    }
}
