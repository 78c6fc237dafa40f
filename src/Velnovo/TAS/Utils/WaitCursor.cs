/*
 * Swaps the current cursor for the wait cursor on construction and puts the previous one back on
 * Dispose, so a using block around a long operation shows the wait cursor for as long as it runs.
 */
using System;
using System.Windows.Forms;

namespace Velnovo.TAS.Utils
{
    public class WaitCursor : IDisposable
    {

        private Cursor m_OldCursor;

        public WaitCursor()
        {
            m_OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static WaitCursor Show()
        {
            return new WaitCursor();
        }

        public void Dispose()
        {
            // Falls back to the default arrow when no cursor was current at construction.
            if (m_OldCursor != null)
            {
                Cursor.Current = m_OldCursor;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

    }
}
