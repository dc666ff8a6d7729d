using Unity.Core;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    // The members the game's task systems read and write on a control entry.
    public partial struct EDBControlTask
    {
        /// <summary>
        /// Phase of the task as the game's task systems see it (starting, then running).
        /// </summary>
        public JALTETOR.ETaskControlState State;

        /// <summary>
        /// The State the task was in before its current one.
        /// </summary>
        public JALTETOR.ETaskControlState LastState;

        /// <summary>
        /// Running / killed flags of tasks that drive a playing clip or interaction.
        /// </summary>
        public JALTETOR.ETaskStateFlags state;

        /// <summary>
        /// Flags shared by every task of the graph (running).
        /// </summary>
        public JALTETOR.EDB_GlobalTaskFlags TaskControlFlags;

        /// <summary>
        /// Progress of a multi-step task: 0 pending, then a value each task gives its own meaning.
        /// </summary>
        public int Index;

        /// <summary>
        /// Index of this task's own element in the graph's task data buffer.
        /// </summary>
        public int IdxInGOOSEDataBuffer;

        public StateResult Result;
        public TransitionBlittable Transition;

        public bool PreloadIsComplete;
        public bool HasStarted;
        public bool HasFinished;
        public bool Triggered;
        public bool Writable;
        public bool KeepRunningIfComplete;
        public bool T_run_out;

        public float StartTime;
        public float LastExecutionTime;
        public float UpdateTimer;
        public float TimePassed;
        public float TimeElapsed;
        public float lastUpdateTime;

        public int TimesRan;
        public int Ticked;
        public int CurrentStateID;
        public int CompleteIndex;
        public int DesiredControl;
        public int StartValue;
        public int IsMuted;
        public short ChosenChild;

        public const int ERROR_NONE = 0;
        public int ErrorCode;

        /// <summary>
        /// A fresh control at the given progress index, marked started or not.
        /// </summary>
        public EDBControlTask(int index, bool hasStarted)
        {
            this = default;
            Index = index;
            HasStarted = hasStarted;
        }

        public bool IsActive { get => IsInside; set => Status = value ? TaskStatus.Ticking : TaskStatus.Pending; }
        public bool IsRunningOrPending => IsInside || IsIdle;

        /// <summary>
        /// Opens the task: it starts this frame (firstFrame) or is already ticking.
        /// </summary>
        public void Start(bool firstFrame)
        {
            Status = firstFrame ? TaskStatus.Starting : TaskStatus.Ticking;
            FirstFrame = firstFrame;
            IsOpened = true;
            HasStarted = true;
            TickCount = 0;
        }

        /// <summary>
        /// Starts the task of the given definition in the given world; it is running from now on.
        /// </summary>
        public void Start(int definitionUID, Unity.Entities.World world)
        {
            UID = definitionUID;
            Start(true);
            State = JALTETOR.ETaskControlState.Running;
        }

        /// <summary>
        /// Puts the task in the given run state; Completed closes it successfully.
        /// </summary>
        public void RunState(JALTETOR.TaskRunState runState)
        {
            if (runState == JALTETOR.TaskRunState.Completed)
            {
                Status = TaskStatus.Success;
                State = JALTETOR.ETaskControlState.Complete;
            }
        }

        public void Abort()
        {
            Status = TaskStatus.Fail;
            IsOpened = false;
        }

        public void Abort(Entity graphEntity, DynamicBuffer<EDBVector3> vectorVars, DynamicBuffer<EDBFloat> floatVars, DynamicBuffer<EDBEntity> entityVars) => Abort();

        /// <summary>
        /// Closes the task at the given time, successful or failed.
        /// </summary>
        public void EndExecute(TimeData time, bool success)
        {
            Status = success ? TaskStatus.Success : TaskStatus.Fail;
            LastExecutionTime = (float)time.ElapsedTime;
            IsOpened = false;
        }

        /// <summary>
        /// Whether the task is to execute this frame: pending tasks are, and completed ones that keep
        /// running; the scaled frame time is added to the time it has been running.
        /// </summary>
        public bool ReadyCheck(TimeData time, float scaledDeltaTime, bool keepRunningIfComplete)
        {
            if (IsError || (IsCompleted && !keepRunningIfComplete))
                return false;
            TimeElapsed += scaledDeltaTime;
            return IsIdle || IsCompleted || IsInside;
        }

        /// <summary>
        /// The entry marked as executing from now on, its time scaled by the graph's time scale.
        /// </summary>
        public EDBControlTask DeferExecute(float timeScale)
        {
            var copy = this;
            if (!copy.IsInside)
                copy.Start(true);
            copy.UpdateTimer = timeScale;
            copy.TimesRan++;
            return copy;
        }

        public void IncreaseTimesRan(int count) => TimesRan += count;

        public void ResetTransition() => Transition = default;

        /// <summary>
        /// Takes the given transition when it leads somewhere; returns whether it did.
        /// </summary>
        public bool TryTransitionUsing(TransitionBlittable candidate, ref TransitionBlittable transition)
        {
            if (candidate.IsInvalid)
                return false;
            transition = candidate;
            Transition = candidate;
            return true;
        }

        public static bool HasRunningTask(DynamicBuffer<EDBControlTask> controls)
        {
            for (var i = 0; i < controls.Length; i++)
                if (controls[i].IsInside)
                    return true;
            return false;
        }
    }

}
