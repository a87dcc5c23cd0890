/*
 * Lets the project log through log4net. Each ILogger method forwards to the ILog method of the
 * same level. Where an exception is given, it is passed along so log4net can write it with the
 * message. Which levels and outputs apply depends on the log4net configuration loaded at startup.
 */
using System;
using log4net;
using prilaZa.Time.Common.Logging;

namespace prilaZa.Time.WinForms.Starter
{
    /// <summary>
    /// The project's ILogger over a log4net ILog.
    /// </summary>
    public class Log4NetLogger : ILogger
    {
        private readonly ILog _log;

        public Log4NetLogger(ILog log)
        {
            _log = log;
        }

        public void Debug(object message) => _log.Debug(message);
        public void Debug(object message, Exception exception) => _log.Debug(message, exception);
        public void Error(object message) => _log.Error(message);
        public void Error(object message, Exception exception) => _log.Error(message, exception);
        public void Fatal(object message) => _log.Fatal(message);
        public void Fatal(object message, Exception exception) => _log.Fatal(message, exception);
        public void Info(object message) => _log.Info(message);
        public void Info(object message, Exception exception) => _log.Info(message, exception);
        public void Warn(object message) => _log.Warn(message);
        public void Warn(object message, Exception exception) => _log.Warn(message, exception);
    }
}
