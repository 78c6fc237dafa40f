namespace Velnovo.TAS.Logger.Contracts
{
    /// <summary>
    /// Ordered from least to most detailed; a message passes when the level is at or above its
    /// severity.
    /// </summary>
    public enum LogLevel
    {
        NONE = 0,
        ERROR = 1,
        WARNING = 2,
        INFO = 3,
        VERBOSE = 4
    }
}
