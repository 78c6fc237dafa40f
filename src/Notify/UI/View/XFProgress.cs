/*
 * Implements IViewProgress on a DevExpress form with a description label, an info label, a status
 * icon and a progress bar. Each public method wraps its UI work in a MethodInvoker. That invoker
 * is sent synchronously with Invoke when called from another thread and run directly otherwise. On
 * load the form raises StartProgress, so a listener can start its work once the dialog opened by
 * ShowView is showing; CloseView ends that dialog.
 */
using DevExpress.XtraEditors;
using Notify.UI.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Notify.UI.View
{
  public partial class XFProgress : XtraForm, IViewProgress
  {
    public XFProgress()
    {
      InitializeComponent();
    }

    private void XFProgress_Load(object sender, EventArgs e)
    {
      // Raised with a null sender and null arguments, so listeners cannot rely on either.
      this.StartProgress(null, null);
    }

    /// <summary>
    /// Starts with an empty handler, so raising it never meets a null delegate even without
    /// subscribers.
    /// </summary>
    public event EventHandler StartProgress = delegate { };

    public void ShowView(ProgressInfoUIO progressInfo)
    {
      var dlg = new MethodInvoker(() =>
      {
        this.Text = progressInfo.Caption;
        this.lcDescription.Text = progressInfo.Description;
        this.lcInfo.Text = progressInfo.Info;

        // ShowDialog blocks the caller, including a caller waiting on Invoke from another thread,
        // until CloseView closes the form.
        this.ShowDialog();
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void SetProgressInfo(ProgressInfoUIO progressInfo)
    {
      var dlg = new MethodInvoker(() =>
      {
        this.Text = progressInfo.Caption;
        this.lcDescription.Text = progressInfo.Description;
        this.lcInfo.Text = progressInfo.Info;
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void CloseView()
    {
      var dlg = new MethodInvoker(() =>
      {
        this.Close();
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    /// <summary>
    /// WinForms InvokeRequired returns false while no handle exists, so callers check this before
    /// using the form from another thread.
    /// </summary>
    public bool IsHandleReady()
    {
      return this.IsHandleCreated;
    }

    public void SetProgressMaxValue(int maxValue)
    {
      var dlg = new MethodInvoker(() =>
      {
        this.progressBarControl1.Properties.Maximum = maxValue;
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void SetProgressCurruentValue(int currentValue)
    {
      var dlg = new MethodInvoker(() =>
      {
        this.progressBarControl1.Position = currentValue;
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void PerformStep()
    {
      var dlg = new MethodInvoker(() =>
      {
        this.progressBarControl1.PerformStep();
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void ResetProgressPosition()
    {
      var dlg = new MethodInvoker(() =>
      {
        // Setting EditValue to 0 moves the bar back to its start.
        this.progressBarControl1.EditValue = 0;
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void ShowSuccessIcon()
    {
      var dlg = new MethodInvoker(() =>
      {
        this.peInfoIcon.Image = Properties.Resources.check;
        // Update repaints the icon at once instead of waiting for the next paint message.
        this.peInfoIcon.Update();

      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();

    }

    public void ShowFailedIcon()
    {
      var dlg = new MethodInvoker(() =>
      {
        this.peInfoIcon.Image = Properties.Resources.delete;
        this.peInfoIcon.Update();

      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    public void ShowWaitIcon()
    {
      var dlg = new MethodInvoker(() =>
      {
        this.peInfoIcon.Image = Properties.Resources.hourglass;
        this.peInfoIcon.Update();
      });

      if (this.InvokeRequired)
        this.Invoke(dlg);
      else
        dlg();
    }

    private void XFProgress_FormClosing(object sender, FormClosingEventArgs e)
    {
      // This handler never cancels closing, so CloseView is not held back here.
      e.Cancel = false;
    }
  }
}
