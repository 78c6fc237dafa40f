/*
 * Fans each log call out to a list of registered ILogger instances, running the fan-out on a task
 * so the caller does not wait for the writes. The context checks its own level first, and each
 * logger then checks its own, so an entry has to pass both. Setting the context's level pushes it
 * to every logger registered at that moment. The tasks are started independently with no chaining,
 * so entries from separate calls may be written in any order, and an exception thrown by a logger
 * stays inside its task.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Logger.Implementation
{
    public class LogContext : ILogContext
    {
        #region member fields

        /// <summary>
        /// These are the registered loggers, and registerLogger keeps duplicates out. The logging
        /// tasks read the list when they run, not when the call is made.
        /// </summary>
        private readonly List<ILogger> _Loggers;

        private LogLevel _Level;

        #endregion member fields

        #region constructors

        public LogContext()
        {
            _Loggers = new List<ILogger>();
            _Level = LogLevel.INFO;
        }

        #endregion constructors
        #region member properties

        public LogLevel LogLevel
        {
            get
            {
                return _Level;
            }

            // A logger registered after this assignment keeps whatever level it already has,
            // because registerLogger does not copy the context's level.
            set
            {
                _Level = value;
                foreach (ILogger logger in _Loggers)
                {
                    logger.LogLevel = _Level;
                }
            }
        }

        public void Error(Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                // StartNew queues the loop on the current task scheduler and returns at once. The
                // returned task is not kept, so nothing waits on it or sees its failures.
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Error(ex);
                                              }
                                          });
            }
        }

        public void Error(string msg)
        {
            if (_Level >= LogLevel.ERROR)
            {
                // The lambda captures msg, so the value passed here is the one written later.
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Error(msg);
                                              }
                                          });
            }
        }

        public void Error(string msg, Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Error(msg, ex);
                                              }
                                          });
            }
        }

        public void Info(string Message)
        {
            if (_Level >= LogLevel.INFO)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Info(Message);
                                              }
                                          });
            }
        }

        public void Verbose(string Message)
        {
            // Verbose entries pass only when the level is exactly VERBOSE.
            if (_Level == LogLevel.VERBOSE)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Verbose(Message);
                                              }
                                          });
            }
        }

        public void Warning(string Message)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Warning(Message);
                                              }
                                          });
            }
        }

        public void Warning(Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Warning(ex);
                                              }
                                          });
            }
        }

        public void Warning(string msg, Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                Task.Factory.StartNew(() =>
                                          {
                                              foreach (ILogger logger in _Loggers)
                                              {
                                                  logger.Warning(msg, ex);
                                              }
                                          });
            }
        }

        #endregion member properties
        #region member functions

        /// <summary>
        /// Contains uses the logger's equality, so registering the same instance twice leaves a
        /// single entry, and each message reaches it once.
        /// </summary>
        public void registerLogger(ILogger Logger)
        {
            if (!_Loggers.Contains(Logger))
            {
                _Loggers.Add(Logger);
            }
        }

        /// <summary>
        /// Removing a logger that is not registered does nothing.
        /// </summary>
        public void removeLogger(ILogger Logger)
        {
            if (_Loggers.Contains(Logger))
            {
                _Loggers.Remove(Logger);
            }
        }

        #endregion member functions
    }
}
