/*
 * Runs a caller-supplied work delegate on its own thread while a BackgroundWorker animates a
 * status-strip progress bar, then shows a result text and runs a follow-up delegate. ThreadWorking
 * stores both delegates, starts the thread and starts the worker. backgroundWorker_DoWork loops
 * until that thread stops. backgroundWorker_RunWorkerCompleted picks the status text from
 * WorkingResult, which all members share through static fields.
 */
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;


namespace Velnovo.Threads
{
    public class VelnovoThreads
    {
        public delegate void GenericFunction();

        public static void DoNothing()
        {
        }
        /// <summary>
        /// Both delegates start as the empty DoNothing, so they are never null before ThreadWorking
        /// replaces them.
        /// </summary>
        static GenericFunction DoWork = new GenericFunction(DoNothing);
        static GenericFunction DoAfterWork = new GenericFunction(DoNothing);
        
        /// <summary>
        /// ThreadWorking resets this to -1, so the work delegate must set it to 0 to get the ready
        /// text.
        /// </summary>
        static private int workingResult;
      
        public static int WorkingResult
        {
            get { return workingResult; }
            set { workingResult = value; }
        }

        static private string workTextBusy;
        public static string WorkTextBusy
        {
            get { return workTextBusy; }
            set { workTextBusy = value; }
        }

        static private string workTextReadyIO;
        public static string WorkTextReady
        {
            get { return workTextReadyIO; }
            set { workTextReadyIO = value; }
        }



        static private string workTextReadyNIO;
        public static string WorkTextReadyNIO
        {
            get { return workTextReadyNIO; }
            set { workTextReadyNIO = value; }
        }




        static private System.Windows.Forms.ToolStripProgressBar progressBar;

        public VelnovoThreads()
        {
        }

        static public System.Windows.Forms.ToolStripProgressBar ProgressBar
        {
            get { return progressBar; }
            set { progressBar = value; }
        }

        static private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;

        static public System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel
        {
            get { return toolStripStatusLabel; }
            set { toolStripStatusLabel = value; }
        }

        static private BackgroundWorker progressbarWorker;
        static Thread WorkingThread = null;
        static public BackgroundWorker ProgressbarWorker
        {
            get
            {
                return progressbarWorker;
            }
            set
            {
                progressbarWorker = value;
            }
        }

     
        /// <summary>
        /// ProgressBar, ToolStripStatusLabel and ProgressbarWorker are used without null checks, so
        /// they must be assigned before the first call.
        /// </summary>
        static public void ThreadWorking(GenericFunction DoWorkMethode, GenericFunction DoAfterWorkMethode)
        {
            DoWork = DoWorkMethode;
            DoAfterWork = DoAfterWorkMethode;
            WorkingResult = -1;
            ToolStripStatusLabel.Text = WorkTextBusy;
            Velnovo.ProjectData.ProjectData.AktCursor = Cursor.Current;

            ProgressBar.Visible = true;

            // The thread runs the delegate just stored in DoWork.
            WorkingThread = new Thread(new ThreadStart(VelnovoThreads.DoWork));
            WorkingThread.Name = "WorkingThread";
            WorkingThread.Start();
            // This must be set before ReportProgress is called, because BackgroundWorker throws if
            // progress reporting is off.
            ProgressbarWorker.WorkerReportsProgress = true;
            ProgressbarWorker.RunWorkerAsync(50);
        }

        static public void backgroundWorker_DoWork()
        {

            int progress = 0;
            // The loop runs only while the working thread is neither unstarted nor stopped, so it
            // ends once the work delegate returns.
            while ((WorkingThread.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped)) == 0)
            {
                // Progress counts 1 to 100, then wraps to 0, one step per 10 ms, about one second
                // per sweep.
                if (progress <= 99)
                {
                    progress++;
                }
                else
                {
                    progress = 0;
                }
                System.Threading.Thread.Sleep(10);


                ProgressbarWorker.ReportProgress(progress);
            }
        }



        static public void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar.Visible = false;
            // Only a result of 0 shows WorkTextReady; any other value, including the untouched -1,
            // shows WorkTextReadyNIO.
            ToolStripStatusLabel.Text = (WorkingResult == 0) ? WorkTextReady : WorkTextReadyNIO;
            DoAfterWork();
        }



    }
}
