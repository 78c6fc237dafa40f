/*
 * Sets up log4net to write to two rolling log files in the per-user application data area, then
 * forwards log calls to a named log4net logger. The constructor makes sure a log4net XML
 * configuration file exists beside the logs, either generating a new one or rewriting the file
 * paths in an existing one. It then loads that file with XmlConfigurator and fetches the logger;
 * the file must be in place first because log4net reads it only during Configure. Each logging
 * method applies this instance's own level, and log4net's appender filters then decide which file
 * receives the entry.
 */
using System;

using System.IO;

using System.Windows.Forms;

using log4net;

using log4net.Config;

using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.TAS.Logger.Implementation
{
    public class FileLogger : ILogger
    {
        #region member fields

        private readonly ILog _Logger;

        /// <summary>
        /// Parent of Application.UserAppDataPath; the config file and both log files are placed
        /// here.
        /// </summary>
        private readonly string _Directory;

        private readonly string _ConfigFileName;

        private readonly string _ErrorLogFileName;

        private readonly string _LogFileName;

        private LogLevel _Level = LogLevel.INFO;

        #endregion member fields

        #region constructors

        /// <summary>
        /// LoggerName becomes the log4net logger name, which the generated layouts print through
        /// %logger. Every construction rewrites or creates the config file and calls
        /// XmlConfigurator.Configure again, which reconfigures log4net's default repository.
        /// </summary>
        public FileLogger(string LoggerName)
        {
            // GetDirectoryName removes the last segment of the per-user data path, so the files
            // sit one folder above it.
            _Directory = Path.GetDirectoryName(Application.UserAppDataPath);
            _ConfigFileName = "Logging.config";
            _ErrorLogFileName = "DeviceConfigToolError.log";
            _LogFileName = "DeviceConfigTool.log";

            string configFile = _Directory + "\\" + _ConfigFileName;

            // An existing file keeps its other settings but has its file paths repointed at
            // _Directory, while a missing one is written from the built-in template. A failure in
            // either step is only printed to the console, and Configure then reads whatever is on
            // disk.
            if (File.Exists(configFile))
            {
                customizeLoggingFile(configFile);
            }
            else
            {
                createLoggingFile(configFile);
            }

            XmlConfigurator.Configure(new FileInfo(configFile));
            _Logger = LogManager.GetLogger(LoggerName);
        }

        #endregion constructors

        #region member functions

        /// <summary>
        /// Rewrites the file paths without an XML parser. The text is split at each '&gt;', so
        /// every fragment holds one tag up to, but not including, its closing bracket. Any fragment
        /// containing "file value" is replaced whole: the first match gets the error log path and
        /// each later one gets the general log path. This fits the generated template, where
        /// ErrorAppender comes first.
        /// </summary>
        private void customizeLoggingFile(string path)
        {
            FileInfo f = null;
            string fileContent = string.Empty;
            string result = string.Empty;

            try
            {
                f = new FileInfo(path);

                var reader = new StreamReader(f.FullName);
                fileContent = reader.ReadToEnd();
                reader.Close();

                // Example: "<a/>\r\n<b>" splits into "<a/", "\r\n<b" and "". The join below drops
                // the empty last piece and appends '>' to the rest, which gives back the original
                // text.
                string[] contentsAsArray = fileContent.Split('>');
                bool isFirstFileValue = false;

                for (int i = 0; i < contentsAsArray.Length; i++)
                {
                    if (contentsAsArray[i].Contains("file value") && !isFirstFileValue)
                    {
                        // The replacement ends in '/', so once '>' is appended during the join it
                        // forms a self-closing file element. Any whitespace or text before the tag
                        // inside that fragment is replaced by the fixed newline and indent.
                        contentsAsArray[i] = "\r\n" + "         <file value=\"" + _Directory
                            + "\\" + _ErrorLogFileName + "\"" + "/";
                        isFirstFileValue = true;
                    }
                    else if (contentsAsArray[i].Contains("file value"))
                    {
                        contentsAsArray[i] = "\r\n" + "         <file value=\"" + _Directory
                            + "\\" + _LogFileName + "\"" + "/";
                    }
                }

                for (int i = 0; i < contentsAsArray.Length; i++)
                {
                    // Empty fragments are skipped so that the piece after the final '>' does not
                    // add an extra bracket.
                    if (contentsAsArray[i].Length > 0)
                    {
                        result = result + contentsAsArray[i] + ">";
                    }
                }

                var writer = new StreamWriter(f.FullName);
                writer.Write(result);
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Writes a complete log4net configuration with two appenders. ErrorAppender keeps WARN
        /// through FATAL in the error log, and DevelopmentAppender keeps DEBUG through INFO in the
        /// general log. Both roll by size at 50MB with one backup, and the root logger at ALL feeds
        /// both. The error appender's file element is written first, which customizeLoggingFile
        /// relies on when it later rewrites the paths.
        /// </summary>
        private void createLoggingFile(string path)
        {
            try
            {
                var writer = new StreamWriter(path);
                writer.Write(@"<?xml version=""1.0"" encoding=""utf-8""?>" + Environment.NewLine +
                @"<!-- Configuration for logging the program state -->" + Environment.NewLine +
                    @"<configuration>" + Environment.NewLine +
                    @"   <configSections>" + Environment.NewLine +
                    @"      <section name=""log4net"" type=""log4net.Config.Log4NetConfigurationSectionHandler, log4net""/>"
                   + Environment.NewLine + @"   </configSections>" + Environment.NewLine +
                   @"   <log4net>" + Environment.NewLine + @"      <appender name=""ErrorAppender"" "
                   + @"type=""log4net.Appender.RollingFileAppender"">" + Environment.NewLine
                   + @"         <file value=""" +
                   _Directory + "\\" + _ErrorLogFileName + "\"" + @"/>" + Environment.NewLine
                   + @"         <appendToFile value=""true""/>" + Environment.NewLine
                   + @"         <rollingStyle value=""Size""/>" + Environment.NewLine
                   + @"         <additivity value=""true""/>" + Environment.NewLine
                   + @"         <maxSizeRollBackups value=""1""/>" + Environment.NewLine
                   + @"         <maximumFileSize value=""50MB""/>" + Environment.NewLine
                   + @"         <staticLogFileName value=""true""/>" + Environment.NewLine
                   + @"         <layout type=""log4net.Layout.PatternLayout"">" + Environment.NewLine
                   + @"            <conversionPattern value=""%newline %date{dd-MM-yyyy HH:mm:ss,fff} [%logger] [%level]: %message %newline""/>"
                   + Environment.NewLine + @"         </layout>" + Environment.NewLine
                   + @"         <filter type=""log4net.Filter.LevelRangeFilter"">" + Environment.NewLine
                   + @"            <levelMin value=""WARN""/>" + Environment.NewLine
                   + @"            <levelMax value=""FATAL""/>" + Environment.NewLine
                   + @"         </filter>" + Environment.NewLine + @"      </appender>"
                   + Environment.NewLine + @"      <appender name=""DevelopmentAppender"" type=""log4net.Appender.RollingFileAppender"">"
                   + Environment.NewLine + @"         <file value=""" + _Directory + "\\" + _LogFileName + "\"" + @"/>"
                   + Environment.NewLine + @"            <appendToFile value=""true""/>" + Environment.NewLine
                   + @"            <rollingStyle value=""Size""/>" + Environment.NewLine
                   + @"            <additivity value=""true""/>" + Environment.NewLine
                   + @"            <maxSizeRollBackups value=""1""/>" + Environment.NewLine
                   + @"            <maximumFileSize value=""50MB""/>" + Environment.NewLine
                   + @"            <staticLogFileName value=""true""/>" + Environment.NewLine
                   + @"            <layout type=""log4net.Layout.PatternLayout"">" + Environment.NewLine
                   + @"               <conversionPattern value=""%date{dd-MM-yyyy HH:mm:ss,fff} [%logger] [%level]: %message %newline""/>"
                   + Environment.NewLine + @"            </layout>" + Environment.NewLine
                   + @"            <filter type=""log4net.Filter.LevelRangeFilter"">" + Environment.NewLine
                   + @"               <levelMin value=""DEBUG""/>" + Environment.NewLine
                   + @"               <levelMax value=""INFO""/>" + Environment.NewLine + @"            </filter>"
                   + Environment.NewLine + @"      </appender>" + Environment.NewLine + @"      <root>" + Environment.NewLine
                   + @"         <level value=""ALL""/>" + Environment.NewLine + @"         <appender-ref ref=""DevelopmentAppender""/>"
                   + Environment.NewLine + @"         <appender-ref ref=""ErrorAppender""/>" + Environment.NewLine + @"      </root>"
                   + Environment.NewLine + @"   </log4net>" + Environment.NewLine + @"</configuration>");
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #endregion member functions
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

        public void Error(string msg)
        {
            if (_Level >= LogLevel.ERROR)
            {
                _Logger.Error(msg);
            }
        }

        public void Error(Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                // The fixed text becomes the log message, and the exception is passed separately
                // for log4net to render.
                _Logger.Error("Error occurred: ", ex);
            }
        }

        public void Error(string msg, Exception ex)
        {
            if (_Level >= LogLevel.ERROR)
            {
                _Logger.Error(msg, ex);
            }
        }

        public void Info(string msg)
        {
            if (_Level >= LogLevel.INFO)
            {
                _Logger.Info(msg);
            }
        }

        public void Verbose(string msg)
        {
            // Verbose maps to log4net Debug and needs an exact VERBOSE level. Under the generated
            // configuration it goes to the general log together with Info.
            if (_Level == LogLevel.VERBOSE)
            {
                _Logger.Debug(msg);
            }
        }

        public void Warning(Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                // Under the generated configuration, warnings fall in the error log's WARN to
                // FATAL range, just as errors do.
                _Logger.Warn("Warning: ", ex);
            }
        }

        public void Warning(string msg)
        {
            if (_Level >= LogLevel.WARNING)
            {
                _Logger.Warn(msg);
            }
        }

        public void Warning(string msg, Exception ex)
        {
            if (_Level >= LogLevel.WARNING)
            {
                _Logger.Warn(msg, ex);
            }
        }

        #endregion member properties
    }
}
