using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>The tests' forms run on a UI (STA) thread of their own.</summary>
    internal static class UiThread
    {
        /// <summary>Runs the body on a new UI thread; what it throws fails the test.</summary>
        public static void Run(Action body, int timeoutSeconds = 60)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(timeoutSeconds)), "the UI thread hangs (a dialog stayed open?)");
            if (failure != null)
                throw new Exception("UI thread failed", failure);
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts through one control, made on the first UI
        /// thread of the process, which an earlier test may have ended: awaits come back through this
        /// control, on its thread, instead.
        /// </summary>
        public static void PostThrough(Control control)
        {
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, control);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }
    }
}
