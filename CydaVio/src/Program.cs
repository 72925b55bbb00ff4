/*
 * Starts the desktop application, placing its main form between two optional external programs
 * named in application settings. Main runs the BeforeExecute hook, shows FormAutoComunica until it
 * closes, then runs the AfterExecute hook. Each hook blocks until its program exits. Any exception
 * that escapes this sequence stops it and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace CydaVio
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                BeforeExecute();

                Control.CheckForIllegalCrossThreadCalls = false;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormAutoComunica());

                // Reached only after the main form closes, and skipped if any earlier step threw.
                AfterExecute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"CydaVio",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private static void BeforeExecute()
        {
            try
            {
                // A missing key yields null, so ToString throws and the empty catch turns this
                // into no action.
                string beforeExecute = ConfigurationManager.AppSettings["BeforeExecute"].ToString();
                if (!string.IsNullOrEmpty(beforeExecute))
                { 
                    ExecuteExternalProgram(beforeExecute);
                }
            }
            catch
            {
            }
        }

        private static void AfterExecute()
        {
            try
            {
                string afterExecute = ConfigurationManager.AppSettings["AfterExecute"].ToString();
                if (!string.IsNullOrEmpty(afterExecute))
                { 
                    ExecuteExternalProgram(afterExecute);
                }
            }
            catch
            {
            }
        }

        private static void ExecuteExternalProgram(string filename)
        {
            System.Diagnostics.Process process;
            using (process = System.Diagnostics.Process.Start(filename))
            {
                // Polls HasExited until the started process ends, so the caller waits for it.
                do
                {
                } while (!process.HasExited);
            }
        }

    }
}
