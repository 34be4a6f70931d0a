/*
 * Writes the library's diagnostics through one shared TraceSource, so listeners and level filters
 * come from the host's tracing configuration. Each method maps to a trace level, with LogDebug
 * mapped to Verbose. Every event gets a fresh number from a shared counter. Any exception thrown
 * while tracing is caught and written through Trace.TraceError instead of reaching the caller.
 * Each level has an overload that takes format arguments and one that takes a plain message.
 */
using System;
using System.Diagnostics;

namespace NORVORA.eFaxDeveloper
{
    internal static class Logger
    {
        /// <summary>
        /// The source name is what a configuration file's sources entry must use to attach
        /// listeners or set a switch level.
        /// </summary>
        private static TraceSource _source = new TraceSource("NORVORA.eFaxDeveloper");
        /// <summary>
        /// Starts at 0, so the first event logged gets id 1.
        /// </summary>
        private static int _eventId = 0;

        private static int NextEventId
        {
            // Interlocked.Increment keeps ids unique across threads, and after int.MaxValue it
            // wraps to int.MinValue instead of throwing.
            get { return System.Threading.Interlocked.Increment(ref _eventId); }
        }

        #region Methods
        /// <summary>
        /// Returns false if querying the switch throws, so callers then skip building costly
        /// messages.
        /// </summary>
        internal static bool ShouldTrace(TraceEventType eventType)
        {
            try
            {
                return _source.Switch.ShouldTrace(eventType);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
            return false;
        }

        internal static void LogInfo(string message, params object[] args)
        {
            try
            {
                // The id is taken before the source filters the event, so ids advance even for
                // suppressed levels: three filtered Verbose calls followed by an Information call
                // log that call as id 4. Placeholders that do not match args throw in the listener
                // and land in the catch.
                _source.TraceEvent(System.Diagnostics.TraceEventType.Information, NextEventId, message, args);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        internal static void LogInfo(string message)
        {
            try
            {
                // Without args the message is written as-is, so braces in it are not treated as
                // placeholders.
                _source.TraceEvent(System.Diagnostics.TraceEventType.Information, NextEventId, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        internal static void LogWarning(string message, params object[] args)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Warning, NextEventId, message, args);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        internal static void LogWarning(string message)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Warning, NextEventId, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// A null exception logs nothing and uses no event id, because the id is only taken inside
        /// a branch.
        /// </summary>
        internal static void LogError(Exception exception)
        {
            try
            {
                // Without an inner exception, writes the message, then a newline, then the stack
                // trace.
                if (exception != null && exception.InnerException == null)
                    _source.TraceEvent(System.Diagnostics.TraceEventType.Error, NextEventId, "Exception: {0} {1} {2}", exception.Message, Environment.NewLine, exception.StackTrace);
                else if (exception != null)
                    _source.TraceEvent(System.Diagnostics.TraceEventType.Error, NextEventId, "Exception: {0} {1} {2} {3} InnerException: {4} {5} {6}", exception.Message, Environment.NewLine, exception.StackTrace, Environment.NewLine, exception.InnerException, Environment.NewLine, exception.InnerException.StackTrace);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        internal static void LogError(string message, params object[] args)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Error, NextEventId, message, args);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }

        }
        internal static void LogError(string message)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Error, NextEventId, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Debug messages go out at Verbose, the most detailed level, so they appear only when the
        /// switch allows everything.
        /// </summary>
        internal static void LogDebug(string message)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Verbose, NextEventId, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        internal static void LogDebug(string message, params object[] args)
        {
            try
            {
                _source.TraceEvent(System.Diagnostics.TraceEventType.Verbose, NextEventId, message, args);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        #endregion
    }
}
