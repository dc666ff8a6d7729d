using System;
using System.Diagnostics;
using Unity.Entities;
using UnityConsole;
using Object = UnityEngine.Object;

namespace BELLENO.Core.Logging
{
    public static class Log
    {
        public static Logger Logger { get; set; }

        /// <summary>
        /// The channel of messages about the flow of the game (Log.GameFlow.Exception(...)).
        /// </summary>
        public static readonly LogChannel GameFlow = new LogChannel("GameFlow");

        /// <summary>
        /// The channel of development messages (Log.Dev.Write(...), Log.Dev.Error(...)).
        /// </summary>
        public static readonly LogChannel Dev = new LogChannel("Dev");

        /// <summary>
        /// True when the build has any logging channel on, so callers can skip building messages.
        /// </summary>
        public static bool IsAnyEnabled =>
#if TPSC_LOGGING || TPSC_LOG_ALL_CHANNEL || TPSC_LOGGING_INFO || TPSC_LOGGING_WARNING || TPSC_LOGGING_EDITOR
            true;
#else
            false;
#endif

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_INFO")]
        public static void Out(string message)
        {
            Unity.Debug.Log(message);
        }

        /// <summary>
        /// A message written whatever state the game is in, in every build.
        /// </summary>
        public static void NonGameStateIndependentMessage(string message)
        {
            Unity.Debug.Log(message);
        }

        /// <summary>
        /// Marks a code path that is reached but not written yet.
        /// </summary>
        [StackTraceIgnore]
        public static void Unimplemented([System.Runtime.CompilerServices.CallerMemberName] string member = "",
            [System.Runtime.CompilerServices.CallerFilePath] string file = "")
        {
            Unity.Debug.LogWarning("Unimplemented: " + member + " (" + System.IO.Path.GetFileName(file) + ")");
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_INFO")]
        public static void Info(FormattableString message)
        {
            Unity.Debug.Log(message.ToString());
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_INFO")]
        public static void Info(LogChannel channel, FormattableString message)
        {
            Unity.Debug.Log(message.ToString(), channel);
        }
        
        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_INFO")]
        public static void Info(UnityEngine.Object obj, LogChannel channel, FormattableString message)
        {
            Unity.Debug.Log(message.ToString(), obj, channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_INFO")]
        public static void Info(Entity entity, LogChannel channel, FormattableString message)
        {
#if ENABLE_ENTITY_GAMEOBJECT_CONVERSION
            var log = $"{message} ({entity})";
            if (UnityEntityManager.NotEmpty)
            {
                Unity.Debug.Log(log, UnityEntityManager.UnsafeGetCorrespondingObject(entity), channel);
            }
            else
            {
                Unity.Debug.Log(log, channel);
            }
#else
            Unity.Debug.Log(message.ToString());
#endif
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_WARNING")]
        public static void Warning(FormattableString message)
        {
            Unity.Debug.LogWarning(message.ToString());
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_WARNING")]
        public static void Warning(LogChannel channel, FormattableString message)
        {
            Unity.Debug.LogWarning(message.ToString(), channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_WARNING")]
        public static void Warning(UnityEngine.Object obj, LogChannel channel, FormattableString message)
        {
            Unity.Debug.LogWarning(message.ToString(), obj, channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_WARNING")]
        public static void Warning(Entity entity, LogChannel channel, FormattableString message)
        {
#if ENABLE_ENTITY_GAMEOBJECT_CONVERSION
            var log = $"{message} ({entity})";
            if (UnityEntityManager.NotEmpty)
            {
                Unity.Debug.LogWarning(log, UnityEntityManager.UnsafeGetCorrespondingObject(entity), channel);
            }
            else
            {
                Unity.Debug.LogWarning(log, channel);
            }
#else
            Unity.Debug.LogWarning(message.ToString());
#endif
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        public static void Error(FormattableString message)
        {
            Unity.Debug.LogError(message.ToString());
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        public static void Error(UnityEngine.Object obj, FormattableString message)
        {
            Unity.Debug.LogError(message.ToString(), obj);
        }
        
        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        public static void Error(LogChannel channel, FormattableString message)
        {
            Unity.Debug.LogError(message.ToString(), channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        public static void Error(UnityEngine.Object obj, LogChannel channel, FormattableString message)
        {
            Unity.Debug.LogError(message.ToString(), obj, channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        public static void Error(Entity entity, LogChannel channel, FormattableString message)
        {

#if ENABLE_ENTITY_GAMEOBJECT_CONVERSION
            var log = $"{message} ({entity})";
            if (UnityEntityManager.NotEmpty)
            {
                Unity.Debug.LogError(log, UnityEntityManager.UnsafeGetCorrespondingObject(entity), channel);
            }
            else
            {
                Unity.Debug.LogError(log, channel);
            }
#else
            Unity.Debug.LogError(message.ToString());
#endif
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        [Conditional("TPSC_LOGGING_ALWAYS")]
        public static void AlwaysLog(FormattableString message)
        {
                Unity.Debug.Log(message.ToString());
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        [Conditional("TPSC_LOGGING_ALWAYS")]
        public static void AlwaysLog(LogChannel channel, FormattableString message)
        {
                Unity.Debug.Log(message.ToString(), channel);
        }

        [StackTraceIgnore]
        [Conditional("TPSC_LOGGING")]
        [Conditional("TPSC_LOGGING_EDITOR")]
        [Conditional("TPSC_LOGGING_PLAYER")]
        [Conditional("TPSC_LOG_ALL_CHANNEL")]
        [Conditional("TPSC_LOGGING_ERROR")]
        [Conditional("TPSC_LOGGING_ALWAYS")]
        public static void AlwaysLog(Object obj, LogChannel channel, FormattableString message)
        {
                Unity.Debug.Log(message.ToString(), obj, channel);
        }

        /// <summary>
        /// The console output the methods above write to, through the logger with the message's
        /// channel and level.
        /// </summary>
        private static class Unity
        {
            internal static class Debug
            {
                private static void Write(LogLevel level, string message, Object context, LogChannel channel)
                {
                    var logger = global::BELLENO.Core.Logging.Log.Logger ?? global::BELLENO.Core.Logging.Logger.DefaultInstance;
                    logger.Write(level, channel, context != null ? $"{message} ({context.name})" : message);
                }

                public static void Log(string message) => Write(LogLevel.Information, message, null, null);
                public static void Log(string message, LogChannel channel) => Write(LogLevel.Information, message, null, channel);
                public static void Log(string message, Object context, LogChannel channel) => Write(LogLevel.Information, message, context, channel);
                public static void LogWarning(string message) => Write(LogLevel.Warning, message, null, null);
                public static void LogWarning(string message, LogChannel channel) => Write(LogLevel.Warning, message, null, channel);
                public static void LogWarning(string message, Object context, LogChannel channel) => Write(LogLevel.Warning, message, context, channel);
                public static void LogError(string message) => Write(LogLevel.Error, message, null, null);
                public static void LogError(string message, Object context) => Write(LogLevel.Error, message, context, null);
                public static void LogError(string message, LogChannel channel) => Write(LogLevel.Error, message, null, channel);
                public static void LogError(string message, Object context, LogChannel channel) => Write(LogLevel.Error, message, context, channel);
            }
        }
    }

    [Serializable]
    public class LogChannel
    {
        public readonly string Name;

        public static readonly LogChannel Gameplay = new LogChannel("Gameplay");

        public LogChannel(string name)
        {
            Name = name;
        }

        public static implicit operator LogChannel(string name) => new LogChannel(name);

        /// <summary>
        /// Writes the message on this channel as information.
        /// </summary>
        public void Write(string message) => (Log.Logger ?? Logger.DefaultInstance).Write(LogLevel.Information, this, message);

        /// <summary>
        /// Writes the message on this channel as an error.
        /// </summary>
        public void Error(string message) => (Log.Logger ?? Logger.DefaultInstance).Write(LogLevel.Error, this, message);

        /// <summary>
        /// Writes an error on this channel: the message, the exception when there is one, and the
        /// object it is about. skipFrames is not used.
        /// </summary>
        public void Exception(string message, System.Exception exception, UnityEngine.Object context, int skipFrames)
        {
            string fullMessage = exception != null ? $"{message} {exception}" : message;
            if (context != null)
                fullMessage = $"{fullMessage} ({context.name})";
            (Log.Logger ?? Logger.DefaultInstance).Write(LogLevel.Error, this, fullMessage);
        }

        public override int GetHashCode()
        {
            return Name != null ? Name.GetHashCode() : 0;
        }

        /// <summary>
        /// Formats the message, adds the amendment after it, and writes it through the logger.
        /// </summary>
        public void SendFormattedLogMessage(Logger logger, LogLevel level, FormattableString message, string amendment)
        {
            string formattedMessage = message?.ToString();
            if (!string.IsNullOrEmpty(amendment))
                formattedMessage = $"{formattedMessage} {amendment}";
            logger.Write(level, this, formattedMessage);
        }
    }

    public static class LogChannels
    {
        public static readonly LogChannel Addressables = new LogChannel("Addressables");

        public static readonly LogChannel Analytics = new LogChannel("Analytics");
        
        public static readonly LogChannel Animation = new LogChannel("Animation");

        public static readonly LogChannel Audio = new LogChannel("Audio");

        public static readonly LogChannel AutomatedTesting = new LogChannel("AutomatedTesting");

        public static readonly LogChannel Assets = new LogChannel("Assets");
        
        public static readonly LogChannel CoreRendering = new LogChannel("CoreRendering");

        /// <summary>
        /// Provides logging for conditions used to determine whether an entity should be hovered by the cursor.
        /// </summary>
        public static readonly LogChannel InputHover = new LogChannel("InputHover");
        
        public static readonly LogChannel Debug = new LogChannel("Debug");

        public static readonly LogChannel Entity = new LogChannel("Entity");

        /// <summary>
        /// Used to log major game events; for example, triggered conditions.
        /// </summary>
        public static readonly LogChannel GameEvents = new LogChannel("GameEvents");

        public static readonly LogChannel GameMode = new LogChannel("GameMode");

        public static readonly LogChannel GOOSE = new LogChannel("GOOSE");

        public static readonly LogChannel Input = new LogChannel("Input");

        public static readonly LogChannel NavMesh = new LogChannel("NavMesh");

        public static readonly LogChannel NavMeshRebuild = new LogChannel("NavMeshRebuild");

        public static readonly LogChannel NavMeshOptimise = new LogChannel("NavMeshOptimise");
        
        public static readonly LogChannel Serialization = new LogChannel("Serialization");

        public static readonly LogChannel Subtitles = new LogChannel("Subtitles");

        public static readonly LogChannel Unity = new LogChannel("Unity");
        
        public static readonly LogChannel Audit = new LogChannel("Audit");
        
        /// <summary>
        /// Log channel for Core.Online package
        /// </summary>
        public static readonly LogChannel Online = new LogChannel("Online");

        /// <summary>
        /// Read/write game data, i.e. everything serialized into save state.
        /// </summary>
        public static readonly LogChannel Save = new LogChannel("Save");
        
        /// <summary>
        /// Log channel for the Entity-Component Framework StateMachine.
        /// </summary>
        public static readonly LogChannel StateMachine = new LogChannel("StateMachine");
    }
}
