/*
 * Writes the client's diagnostics to a size-rolling log file through log4net. The file name
 * includes the given user hash. The text overload of Setup turns a level name into a LogLevels
 * value and hands off to the enum overload. That overload builds the layout and appender, attaches
 * them to the root logger and sets its level. It then stores a shared static logger and records a
 * start banner and four assembly versions. The instance methods forward to that static logger and
 * do nothing until Setup has stored it.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.IO;

namespace selvoTra.OnCall.Client
{
    public class LoggingManager
    {
        private static ILog _logger { get; set; }

        public static void Setup(Type moduleType, string logLevel, string loggingDirectory, string userHash)
        {
            LogLevels loglevel;
            // Only the exact upper-case strings "INFO" and "DEBUG" are recognised, so "info",
            // "ERROR" or null all fall through to WARN.
            switch (logLevel)
            {
                case "INFO":
                    loglevel = LogLevels.INFO;
                    break;
                case "DEBUG":
                    loglevel = LogLevels.DEBUG;
                    break;
                default:
                    loglevel = LogLevels.WARN;
                    break;
            }
            LoggingManager.Setup(moduleType, loglevel, loggingDirectory, userHash);
        }

        public static void Setup(Type moduleType, LogLevels logLevel, string loggingDirectory, string userHash)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            PatternLayout patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = "%date %-5level %logger - %message%newline";
            patternLayout.ActivateOptions();
            // MinimalLock opens the file only for each write. The appender rolls once the file
            // passes 5242880 bytes (5 × 1024 × 1024) and keeps a single backup. StaticLogFileName
            // keeps writing to the same file name, so older output moves to the backup.
            RollingFileAppender rollingFileAppender = new RollingFileAppender
            {
                LockingModel = new FileAppender.MinimalLock(),
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 1,
                MaxFileSize = 5242880L,
                AppendToFile = true,
                File = Path.Combine(loggingDirectory, "selvoTra.OnCall-Client_" + userHash + ".log"),
                Layout = patternLayout,
                StaticLogFileName = true
            };
            // The appender's settings take effect only after ActivateOptions, which must come
            // after all properties are assigned and before the appender is used.
            rollingFileAppender.ActivateOptions();
            hierarchy.Root.AddAppender(rollingFileAppender);
            // The root level filters every logger in the hierarchy, so at WARN the Info banner
            // lines below are not written.
            hierarchy.Root.Level = LoggingManager.MapLevel(logLevel);
            // Marking the hierarchy configured makes log4net use this programmatic setup.
            hierarchy.Configured = true;
            _logger = LogManager.GetLogger(moduleType);
            _logger.Info("############ - Start OnCall-Client...");
            _logger.Info(string.Format("Versionsinfo - selvoTra.OnCall-Client: {0}", typeof(MainForm).Assembly.GetName().Version));
            _logger.Info(string.Format("Versionsinfo - selvoTra.Shared: {0}", typeof(Shared.TransferObjects.ClientData).Assembly.GetName().Version));
            _logger.Info(string.Format("Versionsinfo - selvoTra.Data.Shared: {0}", typeof(Data.Shared.DataServiceMessage).Assembly.GetName().Version));
            _logger.Info(string.Format("Versionsinfo - selvoTra.Adapter.Communication: {0}", typeof(Adapter.Communication.SIPCommunicationChannel).Assembly.GetName().Version));
        }

        public void Error(string errorText)
        {
            // The null-conditional call drops messages logged before Setup has assigned the
            // logger.
            LoggingManager._logger?.Error(errorText);
        }

        public void Info(string infoText)
        {
            LoggingManager._logger?.Info(infoText);
        }

        public void Warn(string warnText)
        {
            LoggingManager._logger?.Warn(warnText);
        }

        public void Debug(string debugText)
        {
            LoggingManager._logger?.Debug(debugText);
        }

        /// <summary>
        /// Values outside the listed cases map to Error. The string overload of Setup only ever
        /// passes INFO, DEBUG or WARN.
        /// </summary>
        private static Level MapLevel(LogLevels logLevel)
        {
            switch (logLevel)
            {
                case LogLevels.ALL:
                    return Level.All;
                case LogLevels.DEBUG:
                    return Level.Debug;
                case LogLevels.ERROR:
                    return Level.Error;
                case LogLevels.FATAL:
                    return Level.Fatal;
                case LogLevels.INFO:
                    return Level.Info;
                case LogLevels.WARN:
                    return Level.Warn;
                default:
                    return Level.Error;
            }
        }
    }
}
