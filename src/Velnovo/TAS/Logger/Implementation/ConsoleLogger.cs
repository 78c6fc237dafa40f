/*
 * Writes log messages to standard output, filtered by a per-instance level that starts at INFO.
 * Each method writes only if the configured level compares at or above that method's level in the
 * LogLevel enum's order. Verbose is the exception: it needs an exact match. The exception
 * overloads print the exception message, the direct inner exception's message and the stack trace,
 * joined by spaces, after any caller text and " --- ".
 */
using System;

using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Logger.Implementation
{
    public class ConsoleLogger : ILogger
    {
        #region member fields

        private LogLevel _Level = LogLevel.INFO;

        #endregion member fields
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
                Console.WriteLine(msg);
            }

        }

        /// <summary>
        /// When there is no inner exception, ?. yields null, which concatenates as empty text,
        /// leaving two adjacent spaces before the stack trace. Only the first level of inner
        /// exception is shown, and ex itself must not be null.
        /// </summary>
        public void Error(Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                Console.WriteLine(ex.Message + " " +
                ex.InnerException?.Message + " " +
                ex.StackTrace);
            }
        }

        public void Error(string msg, Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                Console.WriteLine(msg + " --- " + ex.Message + " " +
            ex.InnerException?.Message + " " +
            ex.StackTrace);
            }
        }

        public void Info(string Message)
        {
            if (_Level >= LogLevel.INFO)
            {
                Console.WriteLine(Message);
            }
        }

        public void Verbose(string Message)
        {
            // Using equality instead of >= means verbose output appears only when the level is
            // exactly VERBOSE, not at any level ranked above it.
            if (_Level == LogLevel.VERBOSE)
            {
                Console.WriteLine(Message);
            }
        }

        public void Warning(Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Console.WriteLine(ex.Message + " " + ex.InnerException?.Message + " " +
                ex.StackTrace);
            }
        }

        public void Warning(string Message)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Console.WriteLine(Message);
            }
        }

        public void Warning(string msg, Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Console.WriteLine(msg + " --- " + ex.Message + " " +
                    ex.InnerException?.Message + " " + ex.StackTrace);
            }
        }

        #endregion member functions
    }
}
