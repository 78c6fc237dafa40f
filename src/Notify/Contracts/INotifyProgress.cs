#region using

using Notify.Contracts.POCOS;
using System.Threading.Tasks;

#endregion using

namespace Notify.Contracts
{
    /// <summary>
    /// Only the interface is defined here, so the shown code fixes no order for calls or range for
    /// values.
    /// </summary>
    public interface INotifyProgress
    {
        /// <summary>
        /// Сообщить о старте со строкой состояния
        /// </summary>
        /// <param name="task">Таск выполнения</param>
        void StartProgress(Task task, ProgressInfoBLO progressInfo);

        /// <summary>
        /// 1 - установить значение полоски равное maxValue
        /// </summary>
        void SetProgressMaxValue(int maxValue);

        /// <summary>
        /// Установить текущее значнение шкалы прогресса currentValue
        /// </summary>
        /// <param name="currentValue"></param>
        void SetProgressCurrentValue(int currentValue);

        /// <summary>
        /// Шаг шкалы прогресса
        /// </summary>
        void PerformStep();
    }
}
