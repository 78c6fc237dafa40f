/*
 * Routes log messages to an injected ILogger and sets that logger's level once from an INI file.
 * Assigning a non-null logger to _Logger triggers a single initialisation under a lock. That step
 * reads LOGLEVEL and LOG_FILE_NAME from the LOGGING section and maps the numeric level onto both a
 * TraceSwitch and the logger. Callers then use the static doLog overloads, which depend on a
 * logger having been assigned first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Velnovo.IniFiles;
using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Utils
{
    public class ServiceTraceListener
    {
        private static string dbServiceLogLevel = null;
        private static string dbServiceLogFile = null;
        private static string dbServiceLogFileSize = null;
        private static bool isInitialized = false;
        private static TextWriterTraceListener traceListener = null;
        private static TraceSwitch traceSwitch = new TraceSwitch("LevelSwitch", "sets log level");
        private static object locker = "dummy";
        private static IniFile CfgIniFile = null;
        private static string[] ConfigEntry = null;      

        private static ILogger _logger;
        
        public static ILogger _Logger 
        {
            private get
            {
                return _logger;
            }
            // The logger reference is replaced on every assignment, but the level is applied only
            // on the first one, so a later logger keeps whatever level it already had.
            set
            {
                if (value != null)
                {
                    _logger = value;
                   
                    lock (locker)
                        {
                        // Checked inside the lock so that two threads assigning loggers at the
                        // same time cannot both run initialize.
                        if (!isInitialized)
                        {
                            initialize();
                        }
                    }
                }
                else
                    throw new NullReferenceException("value");    
             }
        }   

        private ServiceTraceListener()
        { }

        private static void initialize()
        {
            #region Parameter von IniFile einlesen

            try
            {
                // Path.GetDirectoryName strips the last segment of the per-user application data
                // path, normally the version folder, so the INI file is shared across versions of
                // the application.
                CfgIniFile = new IniFile(
                    Path.GetDirectoryName(Application.UserAppDataPath) + @"\CfgIniFile.ini");
                // ReadValue returns an array and only its first element is used. "1" is the
                // fallback value, which maps to error-level logging below.
                ConfigEntry = CfgIniFile.ReadValue("LOGGING", "LOGLEVEL", "1");
                dbServiceLogLevel = ConfigEntry[0];
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                ConfigEntry = CfgIniFile.ReadValue("LOGGING", "LOG_FILE_NAME", "logfile.txt");
                dbServiceLogFile = Path.GetDirectoryName(Application.UserAppDataPath)
                    + @"\" + ConfigEntry[0];
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion

            #region Loglevel setzen

            try
            {
                // Values 0 to 4 map from off up to verbose. Any other number matches no case and
                // leaves both levels unchanged. Non-numeric or missing text throws, and the error
                // is shown in a message box.
                switch (Int32.Parse(dbServiceLogLevel))
                {
                    case 0:
                        traceSwitch.Level = TraceLevel.Off;
                        _logger.LogLevel = LogLevel.NONE;
                        break;
                    case 1:
                        traceSwitch.Level = TraceLevel.Error;
                        _logger.LogLevel = LogLevel.ERROR;
                        break;
                    case 2:
                        traceSwitch.Level = TraceLevel.Warning;
                        _logger.LogLevel = LogLevel.WARNING;
                        break;
                    case 3:
                        traceSwitch.Level = TraceLevel.Info;
                        _logger.LogLevel = LogLevel.INFO;
                        break;
                    case 4:
                        traceSwitch.Level = TraceLevel.Verbose;
                        _logger.LogLevel = LogLevel.VERBOSE;
                        break;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

            // Set even when reading or parsing failed, so a bad INI file is not read again on
            // later logger assignments.
            isInitialized = true;
        }

        /// <summary>
        /// TraceLevel.Off and any unlisted level match no case, so such messages are dropped
        /// without notice.
        /// </summary>
        public static void doLog(string message, TraceLevel logLevel)
        {
            switch (logLevel)
            {
                case TraceLevel.Error:
                    _Logger.Error(message);
                    break;
                case TraceLevel.Warning:
                    _Logger.Warning(message);
                    break;
                case TraceLevel.Info:
                    _Logger.Info(message);
                    break;
                case TraceLevel.Verbose:
                    _Logger.Verbose(message);
                    break;
            }
        }

        /// <summary>
        /// Only Error and Warning are forwarded for exceptions; Info and Verbose exceptions are
        /// dropped.
        /// </summary>
        public static void doLog(Exception Ex, TraceLevel logLevel)
        {
            switch (logLevel)
            {
                case TraceLevel.Error:
                    _Logger.Error(Ex);
                    break;
                case TraceLevel.Warning:
                    _Logger.Warning(Ex);
                    break;                
            }
        }

    }
}
