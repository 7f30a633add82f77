/*
 * Starts the result viewer once per machine-wide named mutex. A second launch opens no form and
 * only broadcasts WM_SHOWME, which the running Main's WndProc answers by restoring its window.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ResultView
{
    static class Program
    {
        static Mutex mutex = new Mutex(true, "ResultView_SingleInstance");

        [STAThread]
        static void Main()
        {
            // A zero timeout never blocks. The first process already owns the mutex from the
            // constructor, so this returns true at once, while any later process gets false.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());
                mutex.ReleaseMutex();
            }
            else
            {
                // already running: show the running one
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
