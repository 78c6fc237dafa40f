namespace Velnovo.TAS.Logger.Contracts
{
    /// <summary>
    /// A logger that hands each message on to the loggers registered with it.
    /// </summary>
    public interface ILogContext : ILogger
    {
        void registerLogger(ILogger Logger);
        void removeLogger(ILogger Logger);
    }
}
