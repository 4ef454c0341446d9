/*
 * Chooses the start-up path from the command line: with any argument it shows a modal MessageForm
 * built from the first argument and exits before visual styles are enabled; otherwise it runs
 * frmMain.
 */
using System;
using System.Windows.Forms;
using Lorbenia.Zep.GalnoVex;

    internal static class Program {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) {
            if (args.Length > 0) {
                new MessageForm(args[0]).ShowDialog();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
