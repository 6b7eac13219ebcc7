/*
 * Starts the Main form only if no other process holds the named mutex; otherwise it shows a
 * message and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace AlbeLix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Boolean nOPENED; // OUT
            // nOPENED is true only when this call created the mutex, so a second running copy
            // takes the else branch.
            Mutex mutex = new Mutex(true, "IP Finder", out nOPENED);

            if (nOPENED)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());
                // Reached after the Main form closes and Application.Run returns.
                mutex.ReleaseMutex();
            }
            else
            {
                MessageBox.Show("IP Finder is allready running.");
                Application.Exit();
            }
        }
    }
}
