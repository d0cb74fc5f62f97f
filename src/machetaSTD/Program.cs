/*
 * Starts the application's main form with visual styles on, and turns any exception that escapes
 * the message loop into one error dialog that points the user to write rights on the program
 * folder, in Romanian or English depending on globalVar.bFlRomLang.
 */
using System;
using System.Windows.Forms;

namespace machetaSTD
{
    static class Program
    {
        /// <summary>
        /// Punctul de intrare principal pentru aplicaţie.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both rendering settings must be applied before the first window is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new machetaSTD());
            }
            catch (Exception)
            {
                // When this dialog is dismissed Main returns, so the application ends.
                MessageBox.Show(globalVar.bFlRomLang
                                ? "Eroare rulare aplicatie \"machetaSTD\".\n" +
                                  "Este posibil sa nu aveti drepturi de scriere in folderul in care rulati programul.\n" +
                                  "Va rugam sa contactati administratorul de sistem pentru rezolvarea problemei.\n"
                                : "Unable to run application \"machetaSTD\".\n" +
                                  "You might no have the right permissions (you might not have write rights at the location where the program is installed).\n" +
                                  " Please, contact your System Administrator in order to fix the problem.\n",
                                globalVar.bFlRomLang ? "EROARE" : "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
