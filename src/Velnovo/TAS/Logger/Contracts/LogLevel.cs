namespace Velnovo.TAS.Logger.Contracts
{
    /// <summary>
    /// Ordered from least to most detailed; a message passes when the level is at or above its
    /// severity. Both spellings are used by the callers and share their values.
    /// </summary>
    public enum LogLevel
    {
        None = 0,
        Error = 1,
        ERROR = Error,
        Warning = 2,
        WARNING = Warning,
        Info = 3,
        INFO = Info,
        Verbose = 4,
        VERBOSE = Verbose
    }
}
