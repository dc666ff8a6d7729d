/*
 * Keeps a level's game clock: OnUpdate adds frame time scaled by game speed to a total timer and a
 * per-period timer, and when the per-period timer passes its limit NextPeriod moves the day,
 * period and month on, switching to the Break stage or ending the year. Pause state changes
 * through GameEvents handlers that OnEnable subscribes, and OnPostLoad calls OnEnable after
 * loading the shared TimelineConfig. Config must be loaded before OnUpdate runs or any static
 * length property is read. Save and RestoreFromSave copy the counters to and from TimeSaveData,
 * and a pause point (a year plus a game time) halts the clock once when reached.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Runtime.InteropServices;
using JALTETOR.Save;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JALTETOR
{
    /// <summary>
    /// Destroy removes the event subscriptions and clears the registered instance with
    /// SetInstance(null).
    /// </summary>
    public class Timeline : StaticGameSystem<Timeline>, IGameSystemUpdate, IGameSystemPostLoad
    {
        /// <summary>
        /// NextPeriod sets Break once Period is inside the summer-break range, and sets Running
        /// again just before EndYear.
        /// </summary>
        public enum EStage
        {
            Break,
            Running
        }

        /// <summary>
        /// Raised for the timeline's PauseForSetup and SetVisible events.
        /// </summary>
        public event Action<Events.PauseForSetup> OnPauseForSetup;

        /// <summary>
        /// Invoked at the end of OnTimelineSetVisible, after Visible and the HUD have been updated.
        /// </summary>
        public event Action<Events.SetVisible> OnSetVisible;

        /// <summary>
        /// The receiver of the timeline's new period, month and year.
        /// </summary>
        public delegate void ValuesUpdated(int period, int month, int year);

        /// <summary>
        /// Raised with the new period, month and year when the timeline moves on.
        /// </summary>
        public static event ValuesUpdated Updated;

        /// <summary>
        /// Payloads posted through GameEvents; OnEnable subscribes one handler per type.
        /// </summary>
        public static class Events
        {
            public class SetVisible : IGameEvent
            {
                public bool Visible;
                /// <summary>
                /// When set, the escape help box is shown even if Visible is false.
                /// </summary>
                public bool Force;
            }
            public class Pause : IGameEvent
            {
            }
            public class Resume : IGameEvent
            {
                public int Period;
            }
            public class PauseForSetup : IGameEvent
            {
            }
            public class ResumeFromSetup : IGameEvent
            {
            }
            public class TriggerStudentArrival : IGameEvent
            {
            }
        }

        /// <summary>
        /// Total scaled game seconds; it is not reset at period or year end, and CheckPausePoint
        /// compares it with PausePointPeriod.
        /// </summary>
        private float _totalTime;
        /// <summary>
        /// Scaled seconds since the last period change; NextPeriod resets it to 0.
        /// </summary>
        public float ElapsedPeriodTime { get; private set; }
        public Timeline.EStage Stage { get; private set; }
        public int Period { get; private set; }
        public int Day { get; private set; }
        public int Month { get; private set; }
        public int Year { get; private set; }
        public bool Paused { get; private set; }
        /// <summary>
        /// While true, OnUpdate copies it into Paused every frame, so a Resume event is overridden
        /// on the next frame.
        /// </summary>
        public bool PausedOnError { get; set; }
        /// <summary>
        /// While true, OnUpdate returns before advancing time, so CheckPausePoint is also skipped.
        /// </summary>
        public bool PausedForSetup { get { return _pausedForSetup; } private set { _pausedForSetup = value; } }
        public bool Visible { get; private set; }
        private bool _pausedForSetup;
        public float SecondsIntoYear
        {
            get
            {
                // Inside an apartment (flag equal to 1) the year position is reported as 0.
                if (PlayerApartment.isThisAnApartment == 1)
                    return 0;

                float result = GetSecondsIntoYearNoError();

                // The adjustment applies only while paused on error and with a pause point year
                // above 0.
                if (PausedOnError && PausePointYear > 0)
                    result -= ConvertUtils.MinutesToSeconds(60).From(Timeline.MonthsPerYear - PausePointYear);
                return result;
            }
        }
        /// <summary>
        /// Skips the apartment and error adjustments but still yields 0 in the main menu or before
        /// the year has started.
        /// </summary>
        public float SecondsIntoYearNoError
        {
            get
            {
                return GetSecondsIntoYearNoError();
            }
        }
        /// <summary> The id of the entity this timeline belongs to. </summary>
        public int Entity { get; set; }
        /// <summary>
        /// Set to -1 by ClearPausePoint; CheckPausePoint acts only on values above 0.
        /// </summary>
        public int PausePointYear { get; private set; }
        public float PausePointPeriod { get; private set; }
        /// <summary>
        /// Setting true hides the HUD timeline and setting false shows it.
        /// </summary>
        public bool Minimised
        {
            get { return _minimised; }
            set
            {
                _minimised = value;
                MainCanvasManager.Instance.Hud.SetTimelineVisible(!_minimised);
            }
        }
        public static int YearStartMonth { get { return Timeline.Config.YearStartMonth; } }
        /// <summary>
        /// Example: Periods() = 8 and SummerBreakPeriodsPerYear = 2 give 10.
        /// </summary>
        public static int PeriodsPerYear { get { return Timeline.Config.Periods() + Timeline.Config.SummerBreakPeriodsPerYear; } }
        /// <summary>
        /// Example: YearStartMonth = 11 gives 12.
        /// </summary>
        public static int MonthsPerYear { get { return Timeline.YearStartMonth + 1; } }
        public static int AcademicPeriodsPerYear { get { return Timeline.Config.Periods(); } }
        public static int SummerBreakPeriods { get { return Timeline.Config.SummerBreakPeriodsPerYear; } }
        public static float PeriodDurationInSeconds { get { return Timeline.Config.PeriodDurationInSeconds; } }
        /// <summary>
        /// Reads the instance's YearSeconds, so an instance must exist.
        /// </summary>
        public static float TotalSecondsInYear { get { return Timeline.Instance.YearSeconds; } }
        /// <summary>
        /// SecondsPerDay times the same two factors gives back PeriodDurationInSeconds up to float
        /// rounding: duration 120, DaysPerMonth 3, AcademicDaysPerMonth 2 give SecondsPerDay 20 and
        /// SecondsPerMonth 120.
        /// </summary>
        public static float SecondsPerMonth { get { return SecondsPerDay * (float)Timeline.Config.DaysPerMonth * (float)Timeline.Config.AcademicDaysPerMonth; } }
        public static float SecondsPerDay { get { return Timeline.Config.PeriodDurationInSeconds / ((float)Timeline.Config.DaysPerMonth * (float)Timeline.Config.AcademicDaysPerMonth); } }
        public static float DaysPerPeriod { get { return 30.438f; } }

        /// <summary>
        /// The period is compared with _totalTime, so it must be a game-time value; both values
        /// must be above 0 for the point to take effect.
        /// </summary>
        public void SetPausePoint(int year, float period)
        {
            PausePointYear = year;
            PausePointPeriod = period;
        }

        public void ClearPausePoint()
        {
            PausePointYear = -1;
            PausePointPeriod = -1f;
        }

        /// <summary>
        /// TotalMonths feeds TotalDays, which feeds TotalPeriods. Example: YearStartMonth 11, Year
        /// 1, Month 2 give floor(12.5 + 2 + 0.1) = 14 months; DaysPerMonth 3 gives 42 days;
        /// AcademicDaysPerMonth 4 gives 42 / 4 = 10 periods by integer division.
        /// </summary>
        public int TotalPeriods { get { return Mathf.FloorToInt(TotalDays / (int)Timeline.Config.AcademicDaysPerMonth); } }
        public int TotalDays { get { return Mathf.FloorToInt(TotalMonths * (float)Timeline.Config.DaysPerMonth); } }
        public int TotalMonths { get { return Mathf.FloorToInt(Year * (Timeline.YearStartMonth + 1.5f) + Month + 0.1f); } }

        /// <summary>
        /// Counts completed years at TotalSecondsInYear each, plus the position inside the current
        /// year.
        /// </summary>
        public float TotalSeconds { get { return SecondsIntoYearNoError + (Year * Timeline.TotalSecondsInYear); } }
        /// <summary>
        /// YearStartMonth / 2 is integer division, so 11 gives 5 hours for the first term.
        /// </summary>
        public float YearSeconds { get { return ConvertUtils.HoursToSeconds(Timeline.YearStartMonth / 2) + (((float)Timeline.Config.AcademicPeriodsPerYear * Timeline.Config.PeriodDurationInSeconds) * ((float)Timeline.YearStartMonth / 8.5f)); } }


        /// <summary>
        /// Runs at the end of OnUpdate even while paused; clearing the point after pausing makes it
        /// fire once. Loading and apartment mode suppress it.
        /// </summary>
        private void CheckPausePoint()
        {
            if (!StudentSpawnManager.Loading && PlayerApartment.isThisAnApartment != 1 && PausePointYear > 0 && Year == PausePointYear && PausePointPeriod > 0f && _totalTime >= PausePointPeriod)
            {
                Paused = true;
                ClearPausePoint();
            }
        }

        private bool _requestYearStart;
        /// <summary>
        /// Set to 1 by StartYear; OnUpdate calls StartYear while it is not 1, and the demo-scene
        /// reset sets it back to 0. It is not part of the save.
        /// </summary>
        private int _yearStarted;
        private bool _minimised;
        public System.Action<int, int, int> OnTimelineUpdated;
        public System.Action<int, int, int> OnMonthStart;
        public System.Action OnNextDay;
        /// <summary>
        /// NextPeriod invokes this when Month becomes 11.
        /// </summary>
        public System.Action OnYearEndApproaching;
        /// <summary>
        /// Receives Year - 1, read before EndYear increments Year.
        /// </summary>
        public System.Action<int> OnYearEnd;
        public System.Action<int> OnYearStart;
        public System.Action OnStudentsArrive;
        public System.Action OnStudentsAboutToArrive;
        /// <summary>
        /// SetStage returns early while this is null, so the stage changes only when a handler is
        /// attached. Destroy sets it to null.
        /// </summary>
        public System.Action OnReset;
        public System.Action OnStartSummerBreak;
        /// <summary>
        /// Static and shared by every instance; OnPostLoad loads it from Resources.
        /// </summary>
        public static TimelineConfig Config { get; private set; }
        public bool DontUpdateSky;
        /// <summary>
        /// Example: (3, 4, 1) gives "T3M4Y1".
        /// </summary>
        public static string ToString(int period, int month, int year)
        {
            return string.Format("T{0}M{1}Y{2}", period, month, year);
        }

        /// <summary>
        /// Setting the current stage again does nothing. Switching to Running invokes OnReset only
        /// when Period equals TotalPeriods.
        /// </summary>
        private void SetStage(Timeline.EStage stage)
        {
            if (OnReset == null || this.Stage == stage)
            {
                return;
            }
            this.Stage = stage;
            if (this.Stage == Timeline.EStage.Running)
            {
                if (this.Period == TotalPeriods)
                    OnReset();
            }
        }
        /// <summary>
        /// Captures counters, stage, pause point and the two pause flags; RestoreFromSave reads the
        /// same fields back.
        /// </summary>
        public TimeSaveData Save()
        {
            Debug.Log("TimeManager Save");
            return new TimeSaveData
            {
                Period = Period,
                Month = Month,
                Day = Day,
                Year = Year,
                GameTime = _totalTime,
                ElapsedSecondsWithinPeriod = ElapsedPeriodTime,
                Stage = Stage,
                NewPausePointYear = PausePointYear,
                NewPausePointPeriod = PausePointPeriod,
                TimelinePaused = Paused,
                pausedOnError = PausedOnError
            };
        }
        /// <summary>
        /// The struct is passed by reference and is only read. Unversioned saves come back
        /// unpaused. FirstVersion restores only PausedOnError (its HasFlag test on itself is always
        /// true). TimeAdded and later restore both flags. Any other version leaves Paused and
        /// PausedOnError as they were.
        /// </summary>
        public void RestoreFromSave([In] ref TimeSaveData saveData, LevelSaveDataVersion version)
        {
            Debug.Log("TimeManager RestoreFromSave Period:" + saveData.Period + " Day: " + saveData.Day + " Month: " + saveData.Month + " Year: " + saveData.Year + " Stage: " + saveData.Stage + " Elapsed: " + saveData.ElapsedSecondsWithinPeriod);
            Period = saveData.Period;
            Month = saveData.Month;
            Day = saveData.Day;
            Year = saveData.Year;
            _totalTime = saveData.GameTime;
            ElapsedPeriodTime = saveData.ElapsedSecondsWithinPeriod;
            Stage = saveData.Stage;
            PausePointYear = saveData.NewPausePointYear;
            PausePointPeriod = saveData.NewPausePointPeriod;
            if (version == LevelSaveDataVersion.Unversioned)
            {
                Paused = false;
                PausedOnError = false;
            }
            else if (version == LevelSaveDataVersion.FirstVersion)
            {
                Paused = false;
                PausedOnError = saveData.pausedOnError && version.HasFlag(LevelSaveDataVersion.FirstVersion);
            }
            else if (version >= LevelSaveDataVersion.TimeAdded)
            {
                Paused = saveData.TimelinePaused;
                PausedOnError = saveData.pausedOnError;
            }
        }
        /// <summary>
        /// OnDisable runs first so no handler fires on a cleared instance.
        /// </summary>
        public override void Destroy()
        {
            OnDisable();
            Paused = false;
            OnReset = null;
            SetInstance(null);
        }
        /// <summary>
        /// Called from OnPostLoad; OnDisable removes the same six handlers.
        /// </summary>
        private void OnEnable()
        {
            GameEvents.Instance.AddListener<Timeline.Events.SetVisible>(OnTimelineSetVisible);
            GameEvents.Instance.AddListener<Timeline.Events.Pause>(OnTimelinePause);
            GameEvents.Instance.AddListener<Timeline.Events.Resume>(OnTimelineResume);
            GameEvents.Instance.AddListener<Timeline.Events.PauseForSetup>(OnTimelinePauseForSetup);
            GameEvents.Instance.AddListener<Timeline.Events.ResumeFromSetup>(OnTimelineResumeFromSetup);
            GameEvents.Instance.AddListener<Timeline.Events.TriggerStudentArrival>(OnTriggerStudentArrival);
        }
        private void OnDisable()
        {
            GameEvents.Instance.RemoveListener<Timeline.Events.SetVisible>(OnTimelineSetVisible);
            GameEvents.Instance.RemoveListener<Timeline.Events.Pause>(OnTimelinePause);
            GameEvents.Instance.RemoveListener<Timeline.Events.Resume>(OnTimelineResume);
            GameEvents.Instance.RemoveListener<Timeline.Events.PauseForSetup>(OnTimelinePauseForSetup);
            GameEvents.Instance.RemoveListener<Timeline.Events.ResumeFromSetup>(OnTimelineResumeFromSetup);
            GameEvents.Instance.RemoveListener<Timeline.Events.TriggerStudentArrival>(OnTriggerStudentArrival);
        }
        private void OnTimelineSetVisible(Timeline.Events.SetVisible e)
        {
            Visible = e.Visible;
            MainCanvasManager.Instance.Hud.SetTimelineVisible(e.Visible);
            MainCanvasManager.Instance.Hud.EscapeHelpBox.SetVisible(e.Visible || e.Force);
            OnSetVisible?.Invoke(e);
        }
        private void OnTimelinePause(Timeline.Events.Pause e)
        {
            Paused = true;
        }
        /// <summary>
        /// Leaves PausedForSetup untouched, and PausedOnError re-pauses on the next frame.
        /// </summary>
        private void OnTimelineResume(Timeline.Events.Resume e)
        {
            Paused = false;
        }

        /// <summary>
        /// Sets both flags, so OnUpdate returns early until ResumeFromSetup clears them.
        /// </summary>
        private void OnTimelinePauseForSetup(Timeline.Events.PauseForSetup e)
        {
            Paused = true;
            PausedForSetup = true;
            _pausedForSetup = true;
            OnPauseForSetup?.Invoke(e);
        }
        private void OnTimelineResumeFromSetup(Timeline.Events.ResumeFromSetup e)
        {
            PausedForSetup = false;
            Paused = false;
        }
        private void OnTriggerStudentArrival(Timeline.Events.TriggerStudentArrival e)
        {
        }
        /// <summary>
        /// Order matters: nothing runs until the level has finished loading its save data. Error
        /// pausing is applied before the setup check, and the setup pause returns before the year
        /// starts or time moves.
        /// </summary>
        public void OnUpdate()
        {
            if (LevelManager.Instance?.Level == null || LevelManager.Instance.Level.IsLoadingFromSaveData || !LevelManager.Instance.Level.SaveDataFinishedLoading)
                return;

            if (PausedOnError) UpdatePauseTimelineOnError();
            if (PausedForSetup) return;

            // Clamps a non-positive game speed to exactly 0.
            if (GameSpeedController.GameSpeed <= 0f) GameSpeedController.SetGameSpeed(0f);

            if (_yearStarted != 1)
                StartYear();

            if (!this.Paused && !this.PausedForSetup)
            {
                this._totalTime += 1f * Time.deltaTime * GameSpeedController.GameSpeed;
                // In an apartment, time stops at 1000 seconds and the method returns before the
                // period timer advances, so periods no longer change there.
                if (PlayerApartment.isThisAnApartment == 1 && this._totalTime > 1000f)
                {
                    this._totalTime = 1000f;
                    return;
                }
                this.ElapsedPeriodTime += Time.deltaTime * GameSpeedController.GameSpeed;
                // At most one NextPeriod runs per frame, and time past the limit is dropped
                // because NextPeriod zeroes the timer. Example: duration 120 and
                // LastPeriodMultiplyer 1.5 give a limit of 180.
                if (this.ElapsedPeriodTime >= Timeline.Config.PeriodDurationInSeconds * Timeline.Config.LastPeriodMultiplyer)
                {
                    NextPeriod();
                }
            }
            else if(!LevelManager.InMainMenu)
            {
                // The indicators are found by fixed child indices, so changing the HUD timeline
                // hierarchy breaks these lookups; GetChild throws on a missing index.
                Component setupPauseIndicator = MainCanvasManager.Instance.Hud.Timeline.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(1).GetChild(1).GetChild(1);
                Component otherPauseIndicator = MainCanvasManager.Instance.Hud.Timeline.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetChild(1);
                if (Timeline.Instance.PausedForSetup)
                {
                    if (!setupPauseIndicator.gameObject.activeInHierarchy)
                    {
                        setupPauseIndicator.gameObject.SetActive(true);
                        otherPauseIndicator.gameObject.SetActive(false);
                    }
                    if (otherPauseIndicator.gameObject.activeInHierarchy)
                        otherPauseIndicator.gameObject.SetActive(false);
                }
                else
                {
                    if(setupPauseIndicator.gameObject.activeInHierarchy)
                        setupPauseIndicator.gameObject.SetActive(false);

                    if(!otherPauseIndicator.gameObject.activeInHierarchy)
                        otherPauseIndicator.gameObject.SetActive(true);
                }
            }

            // In a scene named "demo" in any letter case, the counters are zeroed after each
            // frame's advance, so the clock stays at its start.
            if (SceneManager.GetActiveScene().name.ToLower().Equals("demo"))
            {
                _yearStarted = 0;
                this._totalTime = 0;
                this.ElapsedPeriodTime = 0;
                this.Period = 0;
                this.Day = 1;
                this.Month = 0;
            }


            CheckPausePoint();
        }
        /// <summary>
        /// Both branches set _yearStarted to 1 and invoke "OnTimelineStart" on galmevo; the
        /// apartment branch goes through RequestYearStart.
        /// </summary>
        private void StartYear()
        {
            if (PlayerApartment.isThisAnApartment == 1)
            {
                RequestYearStart();
            }
            else
            {
                _yearStarted = 1;
                TriggerManager.Instance.galmevo.InvokeEvent("OnTimelineStart", null);
            }
        }
        private void UpdatePauseTimelineOnError()
        {
            Paused = PausedOnError;
        }
        private void RequestYearStart()
        {
            _yearStarted = 1;
            TriggerManager.Instance.galmevo.InvokeEvent("OnTimelineStart", null);
        }
        /// <summary>
        /// Example: AcademicMonths_ 1 and DaysPerMonth 3 add 3 to Day and 1 to Period and Month.
        /// Month is reset only by EndYear.
        /// </summary>
        private void NextPeriod()
        {
            this.Day += Timeline.Config.DaysPerMonth * Timeline.Config.AcademicMonths_;
            this.ElapsedPeriodTime = 0f;
            this.Period += Timeline.Config.AcademicMonths_;
            this.Month += Timeline.Config.AcademicMonths_;
            if (OnNextDay != null) OnNextDay();

            if (Month == 11)
            {
                if (OnYearEndApproaching != null)
                {
                    OnYearEndApproaching();
                }
            }
            // Example: Periods() 8 and summer break 2 put Period 8 or 9 into Break, but only when
            // TotalDays is a multiple of AcademicDaysPerMonth. The return skips the year-end
            // check.
            if (this.Period >= Timeline.Config.Periods() && this.Period < (Timeline.Config.SummerBreakPeriodsPerYear + Timeline.Config.Periods()) && this.TotalDays % (int)Timeline.Config.AcademicDaysPerMonth == 0)
            {
                this.SetStage(Timeline.EStage.Break);
                return;
            }
            // The year ends only from the Break stage, once Period reaches the full periods per
            // year.
            if(this.Stage == Timeline.EStage.Break && (this.Period >= Timeline.Config.SummerBreakPeriodsPerYear + Timeline.Config.Periods()))
            {
                this.SetStage(Timeline.EStage.Running);
                this.EndYear();
            }
        }
        /// <summary>
        /// Listeners of OnYearEnd see the old counters; the counters are zeroed and Year is
        /// incremented before OnYearStart runs.
        /// </summary>
        private void EndYear()
        {
            if (OnYearEnd != null)
            {
                OnYearEnd(this.Year - 1);
            }
            this.Month = 0;
            this.Day = 0;
            this.Period = 0;
            this.Year++;
            if (OnYearStart != null)
            {
                OnYearStart(this.Year);
            }
        }
        /// <summary>
        /// Example: period 3, duration 120, AcademicMonths_ 1 give 360.
        /// </summary>
        public static float GetPeriodInSeconds(int period)
        {
            return (float)period * Timeline.Config.PeriodDurationInSeconds / (float)Timeline.Config.AcademicMonths_;
        }
        public string GetCurrentGameTimeString()
        {
            // Formats with the current culture.
            return _totalTime.ToString();
        }
        private float GetSecondsIntoYearNoError()
        {
            if (LevelManager.InMainMenu || _yearStarted != 1) return 0;

            // Removes SummerBreakPeriods once per completed academic block before scaling.
            // Example: Periods()=8, AcademicPeriodMonths()=4, SummerBreakPeriods=2, Period=5 gives
            // (5+1)/(8/4)=3, so adjustedPeriod = 5 - 3*2 = -1. Integer division throws if
            // Periods()/AcademicPeriodMonths() is 0.
            int adjustedPeriod = Period - (((Period + 1) / (Timeline.Config.Periods() / Timeline.Config.AcademicPeriodMonths())) * Timeline.Config.SummerBreakPeriodsPerYear);

            // Example: adjustedPeriod 3, academic 8, summer 2, TotalSecondsInYear 1000 give 3 / 10
            // × 1000 = 300.
            return ((float)adjustedPeriod / ((float)Timeline.Config.AcademicPeriodsPerYear + (float)Timeline.Config.SummerBreakPeriodsPerYear)) * Timeline.TotalSecondsInYear;
        }
        /// <summary>
        /// A missing config is only logged; subscriptions still happen, and later reads of Config
        /// members then throw a NullReferenceException.
        /// </summary>
        public void OnPostLoad()
        {
            Timeline.Config = Resources.Load<TimelineConfig>("Timeline/TimelineConfig");
            if (Timeline.Config == null)
                Debug.LogError("ERROR!!! TIMELINE CONFIG FILE MISSING");
            OnEnable();
        }

        /// <summary>
        /// Holds month events as object because each has its own type argument; AddMonthEvent
        /// appends without checking for duplicates.
        /// </summary>
        private readonly System.Collections.Generic.List<object> _monthEvents = new System.Collections.Generic.List<object>();

        /// <summary> Raised with each academic-year event while it is under way. </summary>
        public Action<JALTETOR.CampusEvents.AcademicYearEnd> EvtOngoingEvent;

        /// <summary>
        /// Starts building an event of type T for the months the condition picks; a lower
        /// priority runs later in its month.
        /// </summary>
        public TimelineMonthEvent<T> EventPerMonth<T>(Func<int, bool> isInMonth, int priority = 0) => new TimelineMonthEvent<T>(this, isInMonth, priority);

        /// <summary> Keeps a built month event. </summary>
        public void AddMonthEvent<T>(TimelineMonthEvent<T> monthEvent) => _monthEvents.Add(monthEvent);

        /// <summary> Whether the month, moved on by offset months, is the current month. </summary>
        public bool OnCurrentMonth(int month, int offset) => Month == month + offset;
    }
}
