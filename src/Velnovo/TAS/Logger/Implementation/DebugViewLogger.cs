/*
 * Sends log messages to System.Diagnostics.Trace, so they reach whatever trace listeners are
 * configured. Each message is prefixed with the logger name in brackets and tagged with a category
 * of Error, Info, Verbose or Warning. Filtering works on a per-instance level that starts at INFO:
 * most methods compare with >=, and Verbose needs an exact match. Trace methods are compiled in
 * only when the TRACE symbol is defined, so without it these calls do nothing.
 */
using System;

using System.Diagnostics;

using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Logger.Implementation
{
    public class DebugViewLogger : ILogger
    {
        #region member fields

        private readonly string loggerName;

        private LogLevel _Level = LogLevel.INFO;

        #endregion member fields

        #region constructors

        /// <summary>
        /// The name is stored once and placed in front of every message as [name], so output from
        /// several instances can be told apart in one listener.
        /// </summary>
        public DebugViewLogger(string loggerName)
        {
            this.loggerName = loggerName;
        }

        #endregion constructors
        #region member properties

        public LogLevel LogLevel
        {
            get
            {
                return _Level;
            }

            set
            {
                _Level = value;
            }
        }

        #endregion member properties
        #region member functions

        public void Error(string msg)
        {
            if (_Level >= LogLevel.ERROR)
            {
                // The second argument to Trace.Write is the category. Write, unlike WriteLine,
                // adds no line terminator of its own.
                Trace.Write("[" + loggerName + "] " + msg, "Error");
            }
        }

        public void Error(Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                // A missing inner exception adds nothing through ?. but still leaves two spaces in
                // the text. ex itself must not be null.
                Trace.Write("[" + loggerName + "] " + ex.Message + " " +
                ex.InnerException?.Message + " " +
            ex.StackTrace, "Error");
            }
        }

        public void Error(string msg, Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                Trace.Write("[" + loggerName + "] " + msg + " --- " + ex.Message + " " +
                    ex.InnerException?.Message + " " +
                ex.StackTrace, "Error");
            }
        }

        public void Info(string Message)
        {
            if (_Level >= LogLevel.INFO)
            {
                Trace.Write("[" + loggerName + "] " + Message, "Info");
            }
        }

        public void Verbose(string Message)
        {
            // Only an exact VERBOSE level lets this through.
            if (_Level == LogLevel.VERBOSE)
            {
                Trace.Write("[" + loggerName + "] " + Message, "Verbose");
            }
        }

        public void Warning(Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Trace.Write("[" + loggerName + "] " + ex.Message + " " + ex.InnerException?.Message + " " +
                ex.StackTrace, "Warning");
            }
        }

        public void Warning(string Message)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Trace.Write("[" + loggerName + "] " + Message, "Warning");
            }
        }

        public void Warning(string msg, Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Trace.Write("[" + loggerName + "] " + msg + " --- " + ex.Message + " " +
                    ex.InnerException?.Message + " " + ex.StackTrace, "Warning");
            }
        }

        #endregion member functions
    }
}
