/*
 * Declares a three-value severity enum and an interface whose three methods each take a message,
 * caption and level; two of them return bool.
 */
#region using


#endregion using

namespace Notify.Contracts
{
    public enum NotifyLevel
    {
        /// <summary>
        /// Numbering starts at 1, so the default value zero names no level.
        /// </summary>
        Error = 1,
        Warning = 2,
        Info = 3
    }
    public interface INotify
    {
        void Notify(string msg, string msgCaption, NotifyLevel notifyLev);

        bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev);

        bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev);
    }
}
