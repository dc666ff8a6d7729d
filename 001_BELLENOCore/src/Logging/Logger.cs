using System;

namespace BELLENO.Core.Logging
{
    /// <summary>
    /// Writes log messages of a level at or above its minimum level to the Unity console.
    /// </summary>
    public class Logger
    {
        private static Logger _defaultInstance;

        /// <summary>
        /// The logger messages go to when no other is given; it logs every level until configured.
        /// </summary>
        public static Logger DefaultInstance
        {
            get => _defaultInstance ??= new Logger(LogLevel.Verbose);
            set => _defaultInstance = value;
        }

        /// <summary>
        /// The logger for messages about loading and validating content, on its own "Load" channel.
        /// </summary>
        public static Logger LoadLogger { get; } = new Logger(LogLevel.Verbose);

        private static readonly LogChannel LoadChannel = new LogChannel("Load");

        public LogLevel MinimumLevel { get; set; }

        /// <summary>
        /// Writes warnings through the default logger; null while it filters warnings out, so
        /// the caller skips the message: Logger.Warning?.Log(...).
        /// </summary>
        public static LevelWriter Warning => GetIsDisabled(LogLevel.Warning) ? null : new LevelWriter(DefaultInstance, LogLevel.Warning);

        /// <summary>
        /// Writes messages of one level through a logger.
        /// </summary>
        public sealed class LevelWriter
        {
            private readonly Logger _logger;
            private readonly LogLevel _level;

            public LevelWriter(Logger logger, LogLevel level)
            {
                _logger = logger;
                _level = level;
            }

            public void Log(string message) => _logger.Write(_level, null, message);
        }

        public Logger(LogLevel minimumLevel)
        {
            MinimumLevel = minimumLevel;
        }

        public Logger(LoggerConfig config) : this(config != null ? config.MinimumLevel : LogLevel.Verbose)
        {
        }

        /// <summary>
        /// Whether messages of this level are filtered out by the default logger.
        /// </summary>
        public static bool GetIsDisabled(LogLevel level) => DefaultInstance.IsDisabled(level);

        public bool IsDisabled(LogLevel level) => level < MinimumLevel && level != LogLevel.AlwaysLog;

        /// <summary>
        /// Writes the message at the level; the load logger tags it with its channel.
        /// </summary>
        public void LogMessage(string message, LogLevel level)
        {
            Write(level, this == LoadLogger ? LoadChannel : null, message);
        }

        /// <summary>
        /// Whether a message of the level on the channel would be written.
        /// </summary>
        public bool CheckVerbosity(LogChannel channel, LogLevel level) => !IsDisabled(level);

        /// <summary>
        /// Writes the message on the channel, after the object it is about.
        /// </summary>
        public void LogMessage(LogChannel channel, LogLevel level, object context, string message)
        {
            Write(level, channel, context != null ? $"{context}: {message}" : message);
        }

        public void Write(LogLevel level, LogChannel channel, string message)
        {
            if (IsDisabled(level))
                return;
            string formattedMessage = channel != null ? $"[{channel.Name}] {message}" : message;
            switch (level)
            {
                case LogLevel.Error:
                    UnityEngine.Debug.LogError(formattedMessage);
                    break;
                case LogLevel.Warning:
                    UnityEngine.Debug.LogWarning(formattedMessage);
                    break;
                default:
                    UnityEngine.Debug.Log(formattedMessage);
                    break;
            }
        }
    }
}
