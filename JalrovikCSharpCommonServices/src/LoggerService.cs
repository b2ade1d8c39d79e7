using System;
using log4net;

namespace Jalrovik.CSharp.Common.Services
{
    /// <summary>
    /// Writes log lines through a log4net logger named after the class that owns it.
    /// </summary>
    public class LoggerService
    {
        private readonly ILog log;

        public LoggerService(Type type)
        {
            log = LogManager.GetLogger(type);
        }

        public void Info(object message)
        {
            log.Info(message);
        }

        public void Debug(object message)
        {
            log.Debug(message);
        }

        public void Error(object message)
        {
            log.Error(message);
        }

        public void Error(object message, Exception exception)
        {
            log.Error(message, exception);
        }
    }
}
