/*
 * Drives a modal progress view around one Task. StartProgress resets the state, shows the view
 * modally and blocks until it closes. Meanwhile the view's StartProgress event, raised when the
 * form loads, runs and awaits the task, shows a success or failure icon and closes the view. A
 * fault from the task is kept in _exception and rethrown to the caller once the modal view
 * returns. The progress setters may be called before the form's handle exists: they hold the
 * maximum and count missed steps, then replay them the first time the handle is ready.
 */
using Notify.Contracts;
using Notify.Contracts.POCOS;
using Notify.UI.Model;
using System;
using System.Threading.Tasks;

namespace Notify.UI.Controller
{
    public class ProgressBarController : INotifyProgress
    {
        private IViewProgress _viewProgress;
        private Task _task;
        /// <summary>
        /// True once _maxValue has been pushed to the view; false means it must still be applied
        /// before the next position change.
        /// </summary>
        private bool _isMaxValueSet = false;
        private int _maxValue = 0;
        /// <summary>
        /// Steps requested while the view had no handle, used as the starting position when a step
        /// first reaches the view.
        /// </summary>
        private int _cntLostProgress = 0;
        /// <summary>
        /// Written by the task continuation and read by StartProgress after the view closes.
        /// </summary>
        private Exception _exception=null;

        public ProgressBarController(IViewProgress viewProgress)
        {
            _viewProgress = viewProgress;
            initializeViewProgessEvents();
        }

        public void StartProgress(Task task, ProgressInfoBLO progressInfo)
        {
            _isMaxValueSet = false;
            _cntLostProgress = 0;
            _exception = null;
            _task = task;

            _viewProgress.ResetProgressPosition();
            _viewProgress.ShowWaitIcon();
            _viewProgress.ShowView(mappeProgressInfo(progressInfo));
            // Reached only after ShowView returns, which happens once the event handler has closed
            // the view, so a failed task's fault is already stored here.
            if(_exception != null)
            {
                throw _exception;
            }
        }

        public void SetProgressMaxValue(int maxValue)
        {
            if (this._viewProgress.IsHandleReady())
            {
                this._viewProgress.SetProgressMaxValue(maxValue);
                _maxValue = maxValue;
                _isMaxValueSet = true;
                   
            }
            else
            {
                // With no handle the value is kept and applied by the next SetProgressCurrentValue
                // or PerformStep that finds the handle ready.
                _maxValue = maxValue;
                _isMaxValueSet = false;
            }
        }

        public void SetProgressCurrentValue(int currentValue)
        {
            // When the handle is not ready neither branch runs and the value is dropped.
            if (this._viewProgress.IsHandleReady() && _isMaxValueSet)
            {
                this._viewProgress.SetProgressCurruentValue(currentValue);
            }
            else if (this._viewProgress.IsHandleReady())
            {
                _isMaxValueSet = true;
                _viewProgress.SetProgressMaxValue(_maxValue);
                _viewProgress.SetProgressCurruentValue(currentValue);
            }
        }

        public void PerformStep()
        {
            if (this._viewProgress.IsHandleReady() && _isMaxValueSet)
            {
                this._viewProgress.PerformStep();
            }
            else if (this._viewProgress.IsHandleReady())
            {
                _isMaxValueSet = true;
                this._viewProgress.SetProgressMaxValue(_maxValue);
                this._viewProgress.SetProgressCurruentValue(_cntLostProgress);
                this._viewProgress.PerformStep();
            }
            else
            {
                // With no handle the step is only counted. For example, three calls here and then
                // one with the handle ready set the maximum, move to position 3 and step once
                // more.
                _cntLostProgress++;
            }
        }

        private void initializeViewProgessEvents()
        {
            this._viewProgress.StartProgress += new EventHandler(ViewProgress_StartProgess);
        }

        /// <summary>
        /// Runs when the view raises StartProgress on load; as an async void handler it returns to
        /// the form at the first await, so the modal view keeps processing messages while the task
        /// runs.
        /// </summary>
        private async void ViewProgress_StartProgess(object sender, EventArgs e)
        {
            bool error = false;

            try
            {
                if (_task != null)
                {
                    // Only a task not yet started is started here; a running or finished task is
                    // just awaited.
                    if(_task.Status == TaskStatus.Created)
                    {
                        _task.Start();
                    }

                    // Awaiting the continuation instead of the task keeps a faulted task from
                    // throwing here; its first inner exception is stored instead. A canceled task
                    // is not Faulted, so it ends with the success icon.
                    await _task.ContinueWith(t =>
                    {
                        if (t.Status == TaskStatus.Faulted)
                        {
                            _exception = t.Exception.InnerException;
                            error = true;
                        }

                    });
                }
            }
            catch (Exception)
            {
                // An exception from starting or awaiting still shows the failed icon and closes
                // the view in finally before it propagates.
                error = true;
                throw;
            }
            finally
            {
                if (error)
                {
                    _viewProgress.ShowFailedIcon();
                }
                else
                {
                    _viewProgress.ShowSuccessIcon();
                }

                // Keeps the result icon visible for 1.5 seconds; closing the view then lets
                // ShowDialog in StartProgress return.
                await Task.Delay(1500);
                _viewProgress.CloseView();
            }
        }

        /// <summary>
        /// Copies Caption, Description and Info into the view model; a null argument throws
        /// NullReferenceException.
        /// </summary>
        private ProgressInfoUIO mappeProgressInfo(ProgressInfoBLO progressInfoBLO)
        {
            ProgressInfoUIO progressInfoUIO = new ProgressInfoUIO();
            progressInfoUIO.Caption = progressInfoBLO.Caption;
            progressInfoUIO.Description = progressInfoBLO.Description;
            progressInfoUIO.Info = progressInfoBLO.Info;

            return progressInfoUIO;
        }


    }

}
