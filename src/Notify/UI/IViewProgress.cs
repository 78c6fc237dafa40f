/*
 * Defines what a progress window must offer so calling code can open and close it, set its bar and
 * status icons, and hear through an event when progress starts.
 */
using Notify.UI.Model;
using System;

namespace Notify.UI
{
    public interface IViewProgress
    {
        event EventHandler StartProgress;
        void ShowView(ProgressInfoUIO progressInfo);
        void CloseView();
        void SetProgressInfo(ProgressInfoUIO progressInfo);
        void SetProgressMaxValue(int maxValue);
        void SetProgressCurruentValue(int currentValue);
        bool IsHandleReady();
        void PerformStep();
        void ShowSuccessIcon();
        void ShowFailedIcon();
        void ShowWaitIcon();
        void ResetProgressPosition();
    }
}
