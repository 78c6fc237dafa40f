/*
 * Fans log calls out to registered loggers, but runs every call, level changes included, as one
 * link in a chain of continuations. Entries are therefore written one after another, in the order
 * the chain was extended. Each public method replaces LastLogging with a ContinueWith on the
 * previous task. Default continuations run whatever the previous task's outcome, so a logger that
 * throws does not stop later entries. Level checks happen when a link runs, so each message is
 * judged against the level set by the links before it.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Logger.Implementation
{
    public class LogContext2 : ILogContext
    {
        #region member fields

        private readonly List<ILogger> loggers;

        private LogLevel level;

        /// <summary>
        /// Tail of the chain: each new piece of work is attached to this task and then becomes the
        /// new tail.
        /// </summary>
        private Task lastLogging;

        private int loglevel;

        #endregion member fields

        #region constructors

        /// <summary>
        /// level is not assigned here, so it starts at the enum's default value. The first link is
        /// an empty, started task, so the chain always has something to continue from.
        /// </summary>
        public LogContext2()
        {
            loggers = new List<ILogger>();
            LastLogging = new Task(() => { });
            LastLogging.Start();
        }

        #endregion constructors
        #region member properties

        public LogLevel LogLevel
        {
            get
            {
                return level;
            }

            // The new value is applied only when this link runs, and until then the getter still
            // returns the old level. Entries queued before this link are judged by the old level
            // and entries queued after it by the new one.
            set
            {
                LastLogging = LastLogging.ContinueWith((Task t) =>
                {
                    level = value;
                    foreach (ILogger logger in Loggers)
                        logger.LogLevel = level;
                });
            }
        }

        private List<ILogger> Loggers
        {
            get
            {
                return loggers;
            }
        }

        private Task LastLogging
        {
            get
            {
                return lastLogging;
            }

            set
            {
                lastLogging = value;
            }
        }

        #endregion member properties
        #region member functions

        public void registerLogger(ILogger Logger)
        {
            if (!Loggers.Contains(Logger))
            {
                Loggers.Add(Logger);
                // Copies the level the getter returns now, which does not yet include a change
                // still waiting in the chain.
                Logger.LogLevel = LogLevel;
            }
        }

        public void removeLogger(ILogger Logger)
        {
            if (Loggers.Contains(Logger))
            {
                Loggers.Remove(Logger);
            }
        }

        public void Error(Exception ex)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.ERROR)
                {
                    foreach (ILogger logger in Loggers)
                    {
                        // An AggregateException is unwrapped one level, and each of its
                        // InnerExceptions is logged separately. For example, two inner exceptions
                        // and three loggers give six Error calls.
                        if (ex is AggregateException)
                            foreach (Exception ex2 in (ex as AggregateException).InnerExceptions)
                                logger.Error(ex2);
                        else
                            logger.Error(ex);
                    }
                }
            });
        }

        public void Error(string msg)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.ERROR)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Error(msg);
                }
            });
        }

        public void Error(string msg, Exception ex)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.ERROR)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Error(msg, ex);
                }
            });
        }

        public void Info(string Message)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.INFO)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Info(Message);
                }
            });
        }

        public void Verbose(string Message)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                // Verbose entries run only when the level is exactly VERBOSE.
                if (LogLevel == LogLevel.VERBOSE)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Verbose(Message);
                }
            });
        }

        public void Warning(string Message)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.WARNING)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Warning(Message);
                }
            });
        }

        public void Warning(Exception ex)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.WARNING)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Warning(ex);
                }
            });
        }

        public void Warning(string msg, Exception ex)
        {
            LastLogging = LastLogging.ContinueWith((Task t) =>
            {
                if (LogLevel >= LogLevel.WARNING)
                {
                    foreach (ILogger logger in Loggers)
                        logger.Warning(msg, ex);
                }
            });
        }

        #endregion member functions
    }
}
