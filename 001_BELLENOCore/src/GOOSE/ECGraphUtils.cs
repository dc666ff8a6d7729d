using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using System.Runtime.InteropServices;
using BELLENO.Core.Logging;
using Unity.Entities;
using Logger = BELLENO.Core.Logging.Logger;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Provides utility methods for logging and debugging GOOSE graphs within the BELLENO.Core.GOOSE namespace.
    /// </summary>
    /// <remarks>These extension methods are intended to facilitate structured logging and debugging of GOOSE
    /// graph operations. All methods are designed to be called on graph instances and associated logging channels,
    /// enabling consistent formatting and filtering of log output according to BELLENO.Core.Logging standards.</remarks>
    public static class ECGraphUtils
    {
        /// <summary>
        /// Logs a task's message with the time, world and character it concerns.
        /// </summary>
        public static void LogWithTime<T>(this T task, Unity.Core.TimeData time = default, Unity.Entities.World world = null, string character = null, string msg = null)
            where T : struct, ITaskComponent
        {
            UnityEngine.Debug.Log($"[{time.ElapsedTime:F2}] {world?.Name} {typeof(T).Name} {character}: {msg}");
        }

        public static void LogWithTime<T>(this T task, Unity.Core.TimeData time, Unity.Entities.World world, Char character, string msg)
            where T : struct, ITaskComponent
        {
            task.LogWithTime(time, world, character.GUIDName, msg);
        }

        /// <summary>
        /// The list's items as a span, without copying them.
        /// </summary>
        public static ReadOnlySpan<T> AsSpan<T>(this List<T> list) => CollectionsMarshal.AsSpan(list);

        /// <summary>
        /// Adds the nodes behind the given entities; entities with no node are skipped.
        /// </summary>
        public static void AddRange(this BELLENOList<Node> list, ReadOnlySpan<Entity> entities)
        {
            foreach (Entity entity in entities)
                if (BELLENO.Core.Entities.ManagedEntityDirectory.TryGetReference(entity, out Node node))
                    list.Add(node);
        }

        /// <summary>
        /// Returns a debug-friendly name string for the specified graph and entity.
        /// </summary>
        /// <param name="graph">The graph to retrieve the debug name from. Cannot be null.</param>
        /// <param name="graphEntity">The entity associated with the graph for which to retrieve the debug name.</param>
        /// <returns>A string containing the debug name of the graph for the specified entity.</returns>
        public static string DebugName([In] this ref ECGraph graph, [In] ref Entity graphEntity)
        {
            // The name comes from the graph's domain, so the same entity gets the same name from
            // every graph in that domain.
            return graph.MDomain.DebugName(graphEntity);
        }
        
        /// <summary>
        /// Logs a message to the specified channel and level for the given graph and entity.
        /// </summary>
        /// <param name="graph">The graph instance whose data domain will be used for log filtering and context. Must contain a valid
        /// MDomain.</param>
        /// <param name="graphEntity">The entity associated with the graph. Used to further filter log output and provide context.</param>
        /// <param name="level">The log level to use for the message, such as Debug, Info, Warning, or Error.</param>
        /// <param name="channel">The log channel to which the message will be sent. Determines how and where the message is recorded.</param>
        /// <param name="message">The message to log. Can include format strings and arguments.</param>
        /// <exception cref="InvalidOperationException">Thrown if the log channel amendment has not been set for the graph's data domain.</exception>
        public static void Log([In] this ref ECGraph graph, [In] ref Entity graphEntity, LogLevel level, LogChannel channel, FormattableString message)
        {
            // The disabled-level check comes first so that a filtered message costs neither the
            // amendment lookup nor formatting, and does not throw when no amendment is set.
            if (Logger.GetIsDisabled(level))
            {
                return;
            }
            // The amendment maps the entity to per-graph context that is attached to each message.
            var amendment = graph.MDomain.DebugChannelAmend;
            if (amendment == null)
            {
                // A missing amendment is an error only for messages that would actually be logged.
                throw new InvalidOperationException("Could not log message as the log channel amendment was not set.");
            }
            // FormattableString keeps its arguments unformatted until the channel sends it.
            channel.SendFormattedLogMessage(Logger.DefaultInstance, level, message, amendment(graphEntity));
        }
    }
}
