using System;

namespace Velnovo.TAS.Logger.Contracts
{
    /// <summary>
    /// Error and Warning accept a message, an exception, or both; Info and Verbose accept only
    /// text.
    /// </summary>
    public interface ILogger
    {
        LogLevel LogLevel { get; set; }

        void Error(string msg);
        void Error(Exception ex);
        void Error(string msg, Exception ex);
        void Info(string Message);
        void Verbose(string Message);
        void Warning(string Message);
        void Warning(Exception ex);
        void Warning(string msg, Exception ex);
    }
}
