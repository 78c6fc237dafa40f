#region using


#endregion using

namespace Notify.Contracts.POCOS
{
    /// <summary>
    /// Plain data passed to StartProgress; every field is a settable string, so any of them may be
    /// null.
    /// </summary>
    public class ProgressInfoBLO
    {
        /// <summary>
        /// Заголовок задачи
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// Текст описания
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Текст информации
        /// </summary>
        public string Info { get; set; }
    }
}
